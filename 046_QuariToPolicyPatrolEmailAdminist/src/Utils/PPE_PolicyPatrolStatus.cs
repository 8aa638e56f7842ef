/*
 * Tracks whether a PolicyPatrol instance is installed, registered and running on one computer, and
 * starts, stops or registers it. Each operation gets a Remoting.Monitoring object. On a local
 * computer it builds one directly. On a remote one it opens it over a channel through
 * RemotingUtils, and closes that channel in the finally block. ReadStatus should run first: Start
 * and Stop act only when the cached installed and registered flags are both true, and Register
 * only when installed is true. Every method returns a success flag and fills ErrorMessage instead
 * of throwing.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    public class PPE_PolicyPatrolStatus
    {
        /// <summary>
        /// Target computer; IsLocal decides between a direct Monitoring object and a remote one
        /// reached by IP and RemotePort.
        /// </summary>
        private PP_Computer computer;
        /// <summary>
        /// Instance number, used in the setting name and passed to every Monitoring call; for
        /// example, instance 2 reads "SMTPVS2Installed".
        /// </summary>
        private int instance;

        /// <summary>
        /// Cached flags, all false until ReadStatus runs; only ReadStatus, Start and Stop change
        /// them, and running has no public getter.
        /// </summary>
        private bool installed;
        private bool registered;
        private bool running;

        /// <summary>
        /// Only stores the arguments; no status is read here.
        /// </summary>
        public PPE_PolicyPatrolStatus(PP_Computer Computer, int Instance)
        {
            computer = Computer;
            instance = Instance;

            installed = false;
            registered = false;
            running = false;
        }

        public bool Installed
        {
            get { return installed; }
        }

        public bool Registered
        {
            get { return registered; }
        }

        /// <summary>
        /// Returns true after a successful read. When the instance is not installed it also returns
        /// true, but leaves registered and running unchanged.
        /// </summary>
        public bool ReadStatus(out string ErrorMessage)
        {
            ErrorMessage = "";
            Remoting.Monitoring remotePolicyPatrol = null;
            IChannel channel = null;

            try
            {
                // Only the exact string "1" counts as installed; any other value leaves installed
                // false.
                installed = RegUtils.GetPPStringEx(computer, "SMTPVS" + instance.ToString() + "Installed").Equals("1");

                if (installed)
                {                    
                    // The local path creates no channel, so the finally block has nothing to
                    // close.
                    if (computer.IsLocal)
                    {
                        remotePolicyPatrol = new Remoting.Monitoring();
                    }
                    else
                    {
                        // On failure the callee has already filled ErrorMessage; the finally block
                        // still closes a channel if one was returned.
                        if (!Remoting.RemotingUtils.GetRemoteMonitorObject(computer.IP, computer.RemotePort, out remotePolicyPatrol, out channel, out ErrorMessage))
                        {
                            return false;
                        }
                    }

                    bool sink1Registered = false;
                    bool sink1Running = false;
                    bool sink2Registered = false;

                    bool sink2Running = false;
                    bool sink3Registered = false;
                    bool sink3Running = false;

                    // If the query fails, the cached registered and running flags keep their
                    // earlier values.
                    if (!remotePolicyPatrol.GetPolicyPatrolStatus(instance, out sink1Registered, out sink1Running, out sink2Registered, out sink2Running, out sink3Registered, out sink3Running, out ErrorMessage))
                    {
                        return false;
                    }

                    // Each flag needs all three sinks; sinks 1 and 2 registered with sink 3 not
                    // gives registered false.
                    registered = sink1Registered && sink2Registered && sink3Registered;
                    running = sink1Running && sink2Running && sink3Running;
                }

                return true;
            }
            catch(Exception e)
            {
                // The exception text replaces any earlier message, and control reaches the final
                // return false.
                ErrorMessage = e.Message;
            }
            finally
            {
                if (channel != null)
                {
                    // The close result is reported only when no earlier error text was set.
                    string closeMessage;
                    Remoting.RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
                    if (String.IsNullOrEmpty(ErrorMessage))
                    {
                        ErrorMessage = closeMessage;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// When installed or registered is false, nothing is called and the method returns false
        /// with an empty ErrorMessage.
        /// </summary>
        public bool Start(out string ErrorMessage)
        {
            ErrorMessage = "";
            Remoting.Monitoring remotePolicyPatrol = null;
            IChannel channel = null;

            try
            {
                if (installed && registered)
                {
                    if (computer.IsLocal)
                    {
                        remotePolicyPatrol = new Remoting.Monitoring();
                    }
                    else
                    {
                        if (!Remoting.RemotingUtils.GetRemoteMonitorObject(computer.IP, computer.RemotePort, out remotePolicyPatrol, out channel, out ErrorMessage))
                        {
                            return false;
                        }
                    }

                    if (!remotePolicyPatrol.SetPolicyPatrolStatus(instance, true, out ErrorMessage))
                    {
                        return false;
                    }

                    // Running is set from the request alone, without reading the status back.
                    running = true;

                    return true;
                }
            }
            catch(Exception e)
            {
                ErrorMessage = e.Message;
            }
            finally
            {
                if (channel != null)
                {
                    string closeMessage;
                    Remoting.RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
                    if (String.IsNullOrEmpty(ErrorMessage))
                    {
                        ErrorMessage = closeMessage;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Mirrors Start, but asks the monitor to set the status to false.
        /// </summary>
        public bool Stop(out string ErrorMessage)
        {
            ErrorMessage = "";
            Remoting.Monitoring remotePolicyPatrol = null;
            IChannel channel = null;

            try
            {
                if (installed && registered)
                {
                    if (computer.IsLocal)
                    {
                        remotePolicyPatrol = new Remoting.Monitoring();
                    }
                    else
                    {
                        if (!Remoting.RemotingUtils.GetRemoteMonitorObject(computer.IP, computer.RemotePort, out remotePolicyPatrol, out channel, out ErrorMessage))
                        {
                            return false;
                        }
                    }

                    if (!remotePolicyPatrol.SetPolicyPatrolStatus(instance, false, out ErrorMessage))
                    {
                        return false;
                    }

                    // Like Start, this updates the cache without a fresh read.
                    running = false;

                    return true;
                }
            }
            catch(Exception e)
            {
                ErrorMessage = e.Message;
            }
            finally
            {
                if (channel != null)
                {
                    string closeMessage;
                    Remoting.RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
                    if (String.IsNullOrEmpty(ErrorMessage))
                    {
                        ErrorMessage = closeMessage;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Needs only installed; after registering the sinks at PickupPath it calls ReadStatus to
        /// refresh registered and running.
        /// </summary>
        public bool Register(string PickupPath, out string ErrorMessage)
        {
            ErrorMessage = "";
            Remoting.Monitoring remotePolicyPatrol = null;
            IChannel channel = null;

            try
            {
                if (installed)
                {
                    if (computer.IsLocal)
                    {
                        remotePolicyPatrol = new Remoting.Monitoring();
                    }
                    else
                    {
                        if (!Remoting.RemotingUtils.GetRemoteMonitorObject(computer.IP, computer.RemotePort, out remotePolicyPatrol, out channel, out ErrorMessage))
                        {
                            return false;
                        }
                    }

                    if (!remotePolicyPatrol.RegisterPolicyPatrolSinks(instance, PickupPath, out ErrorMessage))
                    {
                        return false;
                    }

                    // On a remote computer ReadStatus opens its own second channel while this one
                    // is still open; the outer channel closes afterwards in this method's finally
                    // block.
                    if (!ReadStatus(out ErrorMessage))
                    {
                        return false;
                    }

                    return true;
                }
            }
            catch(Exception e)
            {
                ErrorMessage = e.Message;
            }
            finally
            {
                if (channel != null)
                {
                    string closeMessage;
                    Remoting.RemotingUtils.CloseMonitoringObject(channel, out closeMessage);
                    if (String.IsNullOrEmpty(ErrorMessage))
                    {
                        ErrorMessage = closeMessage;
                    }
                }
            }

            // Reached when the instance is not installed, with an empty message, or after an
            // exception.
            return false;
        }

    }
}
