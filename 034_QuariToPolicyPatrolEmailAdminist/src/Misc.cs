/*
 * Wraps folder, file and Windows service operations so that exceptions are caught, each method
 * returns a success flag, and any caught exception text comes back through the out ErrorMessage,
 * which is empty otherwise. CreateFolder relies on FolderExists, GetFileStream loads a whole file
 * into memory, and the service methods open a fresh ServiceController by name on each call. The
 * class holds no state.
 */
using System;
using System.IO;
using System.ServiceProcess;
using System.Threading;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
    public class Misc
    {
        public Misc()
        {
        }

        public bool FolderExists(string Folder, out string ErrorMessage)
        {
            ErrorMessage = "";
            try
            {
                // A missing folder and a caught exception both return false; only ErrorMessage
                // tells them apart.
                if (Directory.Exists(Folder))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            return false;
        }

        public bool CreateFolder(string Folder, out string ErrorMessage)
        {
            ErrorMessage = "";
            try
            {
                // FolderExists writes the same out ErrorMessage, so its text is replaced only if
                // CreateDirectory then throws.
                if (!(FolderExists(Folder, out ErrorMessage)))
                {
                    System.IO.Directory.CreateDirectory(Folder);
                }
                // True means the folder exists afterwards, whether it was created here or was
                // already there.
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            return false;
        }

        public bool GetFileStream(string Filename, out Stream stm, out string ErrorMessage)
        {
            stm = null;
            ErrorMessage = "";
            try
            {
                // FileShare.Read lets other readers open the file while it is copied.
                FileStream saveStream = new FileStream(Filename, System.IO.FileMode.Open, FileAccess.Read, FileShare.Read);
                byte[] buffer = new Byte[1000];
                int length;

                // stm is assigned before reading, so a failure during the copy can leave it as a
                // partly filled stream alongside a false result.
                stm = new MemoryStream();

                // Copies in 1000-byte chunks; a 2500-byte file takes three reads of 1000, 1000 and
                // 500 bytes.
                while (saveStream.Position < saveStream.Length)
                {
                    length = saveStream.Read(buffer, 0, 1000);
                    stm.Write(buffer, 0, length);
                    // Sleep(0) gives up the rest of the time slice between chunks.
                    Thread.Sleep(0);
                }
                saveStream.Close();
                // The MemoryStream's position is left at its end, so callers must rewind it before
                // reading.
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            return false;
        }

        public bool GetServiceStatus(string ServiceName, out ServiceControllerStatus status, out string ErrorMessage)
        {
            // Stopped is only a default; check the return value before trusting it.
            status = ServiceControllerStatus.Stopped;
            ErrorMessage = "";

            try
            {
                ServiceController serviceController = new ServiceController(ServiceName);
                status = serviceController.Status;
                serviceController.Close();
                return true;
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }
            return false;
        }

        public bool SetServiceStatus(string ServiceName, bool Start, bool WaitForStatus, out string ErrorMessage)
        {
            ErrorMessage = "";
            try
            {
                ServiceController serviceController = new ServiceController(ServiceName);
                if (Start)
                {
                    // Only Stopped triggers Start; states such as Paused or pending ones fall
                    // through to false with an empty ErrorMessage.
                    if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        serviceController.Start();
                        if (WaitForStatus)
                        {
                            // Waits up to one minute; a timeout throws and is reported as false
                            // with its message.
                            serviceController.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0,1,0));
                        }
                        return true;
                    }
                    else if (serviceController.Status == ServiceControllerStatus.Running)
                    {
                        return true;
                    }
                }
                else
                {
                    // Mirrors the start branch: only Running is stopped, and other states return
                    // false.
                    if (serviceController.Status == ServiceControllerStatus.Running)
                    {
                        serviceController.Stop();
                        if (WaitForStatus)
                        {
                            serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 0));
                        }
                        return true;
                    }
                    else if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = ex.Message;
            }

            return false;
        }
    }
}
