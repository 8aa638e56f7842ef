/*
 * Registers a component in the CodeBase tables and looks up its folders in the admin tree.
 * RegisterComponent first finds or appends the component's row in PP4_COMPONENTS, matched by
 * descriptor GUID. If the descriptor asks for it, it then finds or creates a root folder plus
 * child folders in PP4_FOLDERS, writing a rights row for each new folder, and finally may check
 * the table structure. The folder lookups recurse through tree nodes starting at ParentFolder, so
 * ParentFolder must be set before GetFolder, GetImportFolder or ComponentProperties are called.
 */
using System;
using System.Data; 
using System.Reflection; 
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources; 
using QuariTo.PolicyPatrol.Email.Administration.Components; 
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.TreeView;
using Xceed.Grid;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Wraps one component descriptor and its assembly for a computer, holding the database ID
	/// found or assigned at registration and the folder node it hangs under.
	/// </summary>
	public class PP_Component
	{
		private PP_Computer g_computer = null; 		
		private PP_Folder g_parentfolder = null; 
		private Assembly g_assembly = null; 
		private BaseComponentDescriptor g_descriptor = null;
		/// <summary>
		/// Zero until RegisterComponent finds or assigns an ID; zero serves as the "not registered"
		/// marker tested in step 2 and in the return value.
		/// </summary>
		private int g_componentid = 0;
		private PP_Component g_parentcomponent = null;

		public PP_Component( PP_Computer Computer, Assembly ComponentAssembly, BaseComponentDescriptor Descriptor )
		{
			g_computer = Computer;
			g_assembly = ComponentAssembly; 
			g_descriptor = Descriptor;
		}

		public PP_Computer Computer
		{
			get { return g_computer; }
		}
		public Assembly ComponentAssembly
		{
			get { return g_assembly; }
		}
		public BaseComponentDescriptor ComponentDescriptor
		{
			get { return g_descriptor; }
		}
		public int ComponentID
		{
			get { return g_componentid; }
		}
        public PP_Folder ParentFolder
        {
            get { return g_parentfolder; }
            set { g_parentfolder = value; }
        }
		public PP_Component ParentComponent
		{
			get { return g_parentcomponent; }
			set { g_parentcomponent = value; }
		}

		/// <summary>
		/// Returns true once a positive component ID is known. FolderID gets the root folder ID
		/// only when CreateDefaultFolder is set, and otherwise stays 0. Any exception is shown in a
		/// dialog and yields false.
		/// </summary>
		public bool RegisterComponent( out int FolderID )
		{
			FolderID = 0;
            
			try
			{							
				Data4 PP4_COMPONENTS = new Data4( g_computer.Codebase, "PP4_COMPONENTS" ); 				
				// A negative errorCode on the shared Codebase after opening means the table could
				// not be opened, so registration stops with FolderID still 0.
				if ( Computer.Codebase.errorCode < 0 )
				{
					return false;
				}

                Field4 CMP_ID = new Field4(PP4_COMPONENTS, "CMP_ID"); 
				Field4 GUID = new Field4( PP4_COMPONENTS, "GUID" ); 
				Field4 NAME = new Field4( PP4_COMPONENTS, "NAME" ); 
				Field4 DESC = new Field4( PP4_COMPONENTS, "DESC" ); 
				
				//1.) check if already inserted 
				PP4_COMPONENTS.top();
				while( PP4_COMPONENTS.eof() == 0 )
				{
					// Linear scan over every row; the first row with the same GUID string wins, so
					// duplicates after it are ignored. The field's padding is trimmed off first.
					if ( GUID.str().Trim().Equals( g_descriptor.GUID.ToString() ) )
					{
						g_componentid = CMP_ID.getInt();
						break;
					}

					PP4_COMPONENTS.skip( 1 );
				}

				//2.) if not inserted create new .. 
				if ( g_componentid == 0 )
				{
					// The table stays locked from appendStart through append so the new record and
					// its key are written together; unlock follows append.
					PP4_COMPONENTS.lockAll();
					PP4_COMPONENTS.appendStart();
					PP4_COMPONENTS.blank();

					// The next key is taken from a key table looked up by the field name, not
					// derived from the rows scanned above.
					g_componentid = DataUtils.GetNextPKFromKeyTable( g_computer.Codebase, CMP_ID.name() );
					CMP_ID.assignInt( g_componentid ); 
					// Strings written with assign get an explicit trailing '\0'; every plain
					// assign below follows the same pattern.
					GUID.assign( g_descriptor.GUID.ToString() + '\0' ); 
					NAME.assignUnicode( g_descriptor.Name );
					DESC.assignUnicode( g_descriptor.Description );					

					PP4_COMPONENTS.append();
					PP4_COMPONENTS.unlock();
				}
				// Closed before the folders table is opened; g_componentid carries the result
				// forward.
				PP4_COMPONENTS.close(); 
											
				//3.) sign component in folders  	
				Data4 PP4_FOLDERS = new Data4( g_computer.Codebase, "PP4_FOLDERS" ); 
				if ( Computer.Codebase.errorCode < 0 )
				{
					return false;
				}

				Field4 FLD_ID = new Field4( PP4_FOLDERS, "FOLDER_ID" );	
				Field4 FLD_PID = new Field4( PP4_FOLDERS, "PARENT_ID" ); 
				Field4 FLD_CMP = new Field4( PP4_FOLDERS, "CMP_ID" ); 
				Field4 FLD_TYPE = new Field4( PP4_FOLDERS, "TYPE" ); 
				Field4 FLD_NAME = new Field4( PP4_FOLDERS, "NAME" ); 
				Field4 FLD_DESC = new Field4( PP4_FOLDERS, "DESC" ); 
				Field4 FLD_CDATE = new Field4( PP4_FOLDERS, "C_DATE" ); 	
				Field4 FLD_CUSER = new Field4( PP4_FOLDERS, "C_USER" );
				Field4 FLD_LMDATE = new Field4( PP4_FOLDERS, "LM_DATE" );
				Field4 FLD_LMUSER = new Field4( PP4_FOLDERS, "LM_USER" );

				// Opened whether or not a folder is created, and closed below in both cases.
				Data4 PP4_RIGHTS = new Data4(Computer.Codebase, "PP4_ADMIN_USER_RIGHTS");
				Field4 RIGHTS_ID = new Field4(PP4_RIGHTS, "AD_RGHT_ID");
				Field4 RIGHTS_USR = new Field4(PP4_RIGHTS, "AD_USR_ID");
				Field4 RIGHTS_FID = new Field4(PP4_RIGHTS, "FOLDER_ID");
				Field4 RIGHTS_VALUE = new Field4(PP4_RIGHTS, "RIGHTS");

				if ( g_descriptor.CreateDefaultFolder )
				{		
					//check if root folder exists
					PP4_FOLDERS.top();
					while( PP4_FOLDERS.eof() == 0 )
					{
						// The first folder row carrying this component's ID ends the scan. Because
						// a found row skips the create block, a component that already has a
						// folder gets neither a new root nor new subfolders.
						if ( FLD_CMP.getInt() == g_componentid )
						{
							FolderID = FLD_ID.getInt(); 
							break; 
						}
						PP4_FOLDERS.skip( 1 );
					}

					//create root folder 
					if ( FolderID  == 0 )
					{
						PP4_FOLDERS.lockAll();
						PP4_FOLDERS.appendStart();
						PP4_FOLDERS.blank();

						FolderID = DataUtils.GetNextPKFromKeyTable( g_computer.Codebase, FLD_ID.name() ); 
						FLD_ID.assignInt( FolderID );
						// A PARENT_ID of -1 marks the top-level folder; children below store the
						// new FolderID instead.
						FLD_PID.assignInt( - 1 ); 
						FLD_CMP.assignInt( g_componentid ); 
						FLD_TYPE.assign("PARENT\0"); 
						FLD_NAME.assignUnicode( g_descriptor.Name ); 
						FLD_DESC.assignUnicode( g_descriptor.Description ); 
						FLD_CDATE.assign( DataUtils.CreateDBDate( DateTime.Now ) + '\0' ); 
						FLD_CUSER.assignUnicode( "Policy Patrol" );
						FLD_LMDATE.assign( DataUtils.CreateDBDate( DateTime.Now ) + '\0' ); 
						FLD_LMUSER.assignUnicode( "Policy Patrol" ); 

						PP4_FOLDERS.append();
						PP4_FOLDERS.unlock();

						//create default user rights 
						PP4_RIGHTS.lockAppend();
						PP4_RIGHTS.appendStart(); 
						PP4_RIGHTS.blank(); 

						int iRIGHTS_ID = DataUtils.GetNextPKFromKeyTable(Computer.Codebase, RIGHTS_ID.name()); 
						// The rights value is 10 random characters followed by the ten-character
						// literal, 20 characters in all, and it is encrypted before storing.
						string sRIGHTS_VALUE = MiscUtils.GenerateRanomStr(10); 
						sRIGHTS_VALUE += "1111111111";
						sRIGHTS_VALUE = Security.EncryptString(sRIGHTS_VALUE); 
						
						RIGHTS_ID.assignInt( iRIGHTS_ID );
						// User ID 0 is written for every default rights row, both root and child.
						RIGHTS_USR.assignInt( 0 ); 
						RIGHTS_FID.assignInt( FolderID );
						RIGHTS_VALUE.assign( sRIGHTS_VALUE + '\0' ); 	

						PP4_RIGHTS.append();
						PP4_RIGHTS.unlock();

						//create sub folders 
						foreach( PP_ChildFolder Child in ComponentDescriptor.CreateDefaultSubFolders )
						{			
							PP4_FOLDERS.lockAll();
							PP4_FOLDERS.appendStart();
							PP4_FOLDERS.blank();

							int child_fid = DataUtils.GetNextPKFromKeyTable( g_computer.Codebase, FLD_ID.name() ); 
							FLD_ID.assignInt( child_fid );
							FLD_PID.assignInt( FolderID ); 
							FLD_CMP.assignInt( g_componentid ); 
							FLD_TYPE.assign( Child.Type + '\0' ); 
							FLD_NAME.assignUnicode( Child.Name ); 
							FLD_DESC.assignUnicode( Child.Description ); 
							FLD_CDATE.assign( DataUtils.CreateDBDate( DateTime.Now ) + '\0' ); 
							FLD_CUSER.assignUnicode( "Policy Patrol" );
							FLD_LMDATE.assign( DataUtils.CreateDBDate( DateTime.Now ) + '\0' ); 
							FLD_LMUSER.assignUnicode( "Policy Patrol" ); 

							PP4_FOLDERS.append();
							PP4_FOLDERS.unlock();
								
							//create default user rights 
							PP4_RIGHTS.lockAppend();
							PP4_RIGHTS.appendStart(); 
							PP4_RIGHTS.blank(); 

							iRIGHTS_ID = DataUtils.GetNextPKFromKeyTable(Computer.Codebase, RIGHTS_ID.name()); 
							sRIGHTS_VALUE = MiscUtils.GenerateRanomStr(10); 
							sRIGHTS_VALUE += "1111111111";
							sRIGHTS_VALUE = Security.EncryptString(sRIGHTS_VALUE); 
							
							RIGHTS_ID.assignInt( iRIGHTS_ID );
							RIGHTS_USR.assignInt( 0 ); 
							RIGHTS_FID.assignInt( child_fid );
							RIGHTS_VALUE.assign( sRIGHTS_VALUE + '\0' ); 	

							PP4_RIGHTS.append();
							PP4_RIGHTS.unlock();
								
						}

					}
				}				
				PP4_RIGHTS.close(); 
				PP4_FOLDERS.close(); 

				// The structure check is skipped only when the registry value is exactly "1"; any
				// other value runs it.
				if ( RegUtils.GetPPString( "DontCheckTableStructureOnConnect").Equals( "1" ) == false )
				{
					//check the component's table structure 
					ComponentDescriptor.CreateTableStructure( Computer.Codebase );
				}

				return g_componentid > 0; 

			}
			catch( Exception e )
			{
				frmException ex = new frmException( e ); 
				ex.ShowDialog(); 
			}

			return false;
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK. The dialog is shown only when the
		/// constructor's out parameter Cancelled comes back true; otherwise false is returned
		/// without showing it.
		/// </summary>
		public bool ComponentProperties( Form parent )
		{
			try
			{
				Control[] ctrls = new Control[3];

				bool Cancelled = false; 
				ctrls[0] = new ucStepComponent();
				ctrls[1] = new ucStepSecurity();
				ctrls[2] = new ucStepModified();

				// ParentFolder is dereferenced for its ID and name, so it must not be null here.
				frmProperties Properties = new frmProperties(
					ctrls, 
					ParentFolder, 
					ComponentDescriptor.MinimumPropertiesSize,
					false, 
					ParentFolder.FolderID.ToString(), 
					ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_CAPTION", ParentFolder.Name ), 
					ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLTITLE"), 
					ResourceUtils.GetString("FRM_COMPONENTPROPERTIES_LBLTITLEDESC"), 
					"",
					"",
					null,
					out Cancelled ); 

				if ( Cancelled == false )
				{
					return false; 
				}

				DialogResult res = Properties.ShowDialog( parent ); 
				// Disposed as soon as ShowDialog returns; only the result is kept.
				Properties.Dispose();

				if ( res == DialogResult.OK )
				{
					return true; 
				}
			}
			catch( Exception e )
			{
				frmException ex = new frmException( e ); 
				ex.ShowDialog(); 
			}

			return false;
		}

		/// <summary>
		/// Depth-first search from ParentFolder; returns null when ParentFolder is unset or no
		/// folder has the ID.
		/// </summary>
		public PP_Folder GetFolder( int FolderID )
		{
			if ( ParentFolder != null )
			{
				return FindSubFolder( ParentFolder, FolderID ); 
			}

			return null; 
		}
		/// <summary>
		/// Checks the folder itself, then recurses into each tree node whose Tag is a PP_Folder and
		/// returns the first match in node order. Nodes with other tags are skipped together with
		/// their subtrees.
		/// </summary>
		private PP_Folder FindSubFolder( PP_Folder parentFolder, int FolderID )
		{
			if ( parentFolder.FolderID == FolderID )
			{
				return parentFolder; 
			}

			if ( parentFolder.FolderNode != null )
			{
				foreach( Node child in parentFolder.FolderNode.Items )
				{
					if ( child.Tag is PP_Folder )
					{
						PP_Folder subfolder = FindSubFolder( (PP_Folder)child.Tag, FolderID ); 
						if ( subfolder != null )
						{
							return subfolder; 
						}
					}
				}
			}

			return null; 
		}
		public PP_Folder GetFolder( string FolderName )
		{
			return FindSubFolder( ParentFolder, FolderName ); 
		}
		/// <summary>
		/// Both names pass through ToLower, so "Import" matches "import"; when names repeat, the
		/// first match in depth-first order wins.
		/// </summary>
		private PP_Folder FindSubFolder( PP_Folder parentFolder, string FolderName )
		{
			if ( parentFolder.Name.ToLower().Equals( FolderName.ToLower() ) )
			{
				return parentFolder; 
			}

			if ( parentFolder.FolderNode != null )
			foreach( Node child in parentFolder.FolderNode.Items )
			{
				if ( child.Tag is PP_Folder )
				{
					PP_Folder subfolder = FindSubFolder( (PP_Folder)child.Tag, FolderName ); 
					if ( subfolder != null )
					{
						return subfolder; 
					}
				}
			}

			return null; 
		}

		public PP_Folder GetImportFolder()
		{
			// The default folder name comes from the resource strings.
			return GetImportFolder( ResourceUtils.GetString( "PPE_IMPORT_DEFAULT_FOLDER_NAME" ) ); 
		}
		public PP_Folder GetImportFolder( string FolderName )
		{
			PP_Folder sub = GetFolder( FolderName ); 
			if ( sub == null )
			{
                // When no folder in the tree has that name, one is created under ParentFolder and
                // handed back through the out parameter sub.
                ParentFolder.CreateSubFolderEx(FolderName, ResourceUtils.GetString("PPE_IMPORT_DEFAULT_FOLDER_DESC"), out sub); 									
			}

			return sub; 
		}
	}
} 
