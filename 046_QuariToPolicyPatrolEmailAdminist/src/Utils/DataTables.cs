/*
 * Makes sure every table in a fixed list exists, creating any that cannot be opened.
 * CreateTableStructureEx walks the tables in order with one reused Data4. For each, it tries to
 * open the file by name, and only when open leaves a non-success error code on the shared Code4
 * does it clear that code, build the field list and any tags, create the file and, for two tables,
 * append a starting row. Each table is closed before the next is opened. A table that already
 * opens is left untouched, so changes to the layouts here reach only newly created files.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class DataTables
	{
		/// <summary>
		/// Checks that a table exists in the system folder. If not it creates the table file.
		/// </summary>
        public static void CreateTableStructureEx(CodeBase.Code4 cb)
        {
            // One Data4 serves every table in turn; each block ends with close before the next
            // open.
            CodeBase.Data4 d = new CodeBase.Data4();

            // This Field4info is used only by PP4_KEYS; each later table builds its fields on a
            // new instance, and this Tag4info is replaced before any table uses tags.
            CodeBase.Field4info f = new CodeBase.Field4info(ref cb);
            CodeBase.Tag4info t = new CodeBase.Tag4info(cb);

            // PP4_KEYS
            d.open(ref cb, "PP4_KEYS");
            // Any non-success code after open leads to creation, not only a missing file.
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                // Clears the error that open left on the shared Code4 so it is not still set
                // during the create that follows.
                cb.errorCode = 0;

                // PP4_KEYS gets 35 integer fields and no tags: five id columns followed by
                // OPT_KEY_1 to OPT_KEY_30.
                f.add("AD_USR_ID", 'I', 0, 0, 1);
                f.add("AD_SLV_ID", 'I', 0, 0, 1);
                f.add("AD_RGHT_ID", 'I', 0, 0, 1);
                f.add("FOLDER_ID", 'I', 0, 0, 1);
                f.add("CMP_ID", 'I', 0, 0, 1);
                f.add("OPT_KEY_1", 'I', 0, 0, 1);
                f.add("OPT_KEY_2", 'I', 0, 0, 1);
                f.add("OPT_KEY_3", 'I', 0, 0, 1);
                f.add("OPT_KEY_4", 'I', 0, 0, 1);
                f.add("OPT_KEY_5", 'I', 0, 0, 1);
                f.add("OPT_KEY_6", 'I', 0, 0, 1);
                f.add("OPT_KEY_7", 'I', 0, 0, 1);
                f.add("OPT_KEY_8", 'I', 0, 0, 1);
                f.add("OPT_KEY_9", 'I', 0, 0, 1);
                f.add("OPT_KEY_10", 'I', 0, 0, 1);
                f.add("OPT_KEY_11", 'I', 0, 0, 1);
                f.add("OPT_KEY_12", 'I', 0, 0, 1);
                f.add("OPT_KEY_13", 'I', 0, 0, 1);
                f.add("OPT_KEY_14", 'I', 0, 0, 1);
                f.add("OPT_KEY_15", 'I', 0, 0, 1);
                f.add("OPT_KEY_16", 'I', 0, 0, 1);
                f.add("OPT_KEY_17", 'I', 0, 0, 1);
                f.add("OPT_KEY_18", 'I', 0, 0, 1);
                f.add("OPT_KEY_19", 'I', 0, 0, 1);
                f.add("OPT_KEY_20", 'I', 0, 0, 1);
                f.add("OPT_KEY_21", 'I', 0, 0, 1);
                f.add("OPT_KEY_22", 'I', 0, 0, 1);
                f.add("OPT_KEY_23", 'I', 0, 0, 1);
                f.add("OPT_KEY_24", 'I', 0, 0, 1);
                f.add("OPT_KEY_25", 'I', 0, 0, 1);
                f.add("OPT_KEY_26", 'I', 0, 0, 1);
                f.add("OPT_KEY_27", 'I', 0, 0, 1);
                f.add("OPT_KEY_28", 'I', 0, 0, 1);
                f.add("OPT_KEY_29", 'I', 0, 0, 1);
                f.add("OPT_KEY_30", 'I', 0, 0, 1);

                // Created without a Tag4info, so this file has no index tags.
                d.create(ref cb, "PP4_KEYS", ref f);
                // isValid returning 0 after create is fatal; the exception ends the method, so
                // later tables are not checked.
                if(d.isValid() == 0)
                    throw new Exception("Cannot crate database file");

                // The append lock is taken before appendStart and released after append,
                // bracketing the whole single-row insert.
                d.lockAppend();
                d.appendStart();
                d.blank();

                // Field numbers run from 1 to numFields inclusive, so with 35 fields fn takes 1
                // through 35 and every column of the seeded row is set to 1000.
                for(short fn = 1; fn < d.numFields() + 1; fn++)
                {
                    CodeBase.Field4 ff = new CodeBase.Field4(d, fn);
                    ff.assignInt(1000);
                }
                d.append();
                d.unlock();
            }
            d.close();

			// PP4_ADMIN_USERS
            d.open(ref cb, "PP4_ADMIN_USERS");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                // A new Field4info, so this table's field list is built from scratch.
                f = new CodeBase.Field4info(ref cb);
                f.add("AD_USR_ID", 'I', 0, 0, 1);
                f.add("DESCRIPTOR", 'C', 255, 0, 0);

                t = new CodeBase.Tag4info(cb);
                t.add("PK_TAG", "AD_USR_ID", "", 20, 0);

                d.create(ref cb, "PP4_ADMIN_USERS", ref f, ref t);
                if(d.isValid() == 0)
                    throw new Exception("Cannot crate database file");
                
                // Fields are bound by name on the newly created file, after the validity check has
                // passed.
                CodeBase.Field4 fAD_USR_ID	= new CodeBase.Field4(d, "AD_USR_ID");
                CodeBase.Field4 fDESCRIPTOR	= new CodeBase.Field4(d, "DESCRIPTOR");
            
                d.lockAppend();
                d.appendStart();
                d.blank();
                // The seeded row gets AD_USR_ID 0, and DESCRIPTOR is assigned a string holding one
                // NUL character.
                fAD_USR_ID.assignInt(0);
                fDESCRIPTOR.assign("\0");
                d.append();
                d.unlock();
			}
			d.close();


			// PP4_ADMIN_USER_RIGHTS
            d.open(ref cb, "PP4_ADMIN_USER_RIGHTS");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // Three integer ids and a 50-character RIGHTS text field, with a tag on each id;
                // unlike PP4_KEYS and PP4_ADMIN_USERS, this table is created empty.
                f.add("AD_RGHT_ID", 'I', 0, 0, 1);
                f.add("AD_USR_ID", 'I', 0, 0, 1);
                f.add("FOLDER_ID", 'I', 0, 0, 1);
                f.add("RIGHTS", 'C', 50, 0, 1);

                t = new CodeBase.Tag4info(cb);
                t.add("PK_TAG", "AD_RGHT_ID", "", 20, 0);
                t.add("AD_USR_TAG", "AD_USR_ID", "", 0, 0);
                t.add("FOLDER_TAG", "FOLDER_ID", "", 0, 0);

                d.create(ref cb, "PP4_ADMIN_USER_RIGHTS", ref f, ref t);
                if(d.isValid() == 0)
                    throw new Exception("Cannot crate database file");
			}
            d.close();
            
			// PP4_FOLDERS
            d.open(ref cb, "PP4_FOLDERS");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // Tags cover FOLDER_ID, PARENT_ID and CMP_ID; the C_DATE and LM_DATE columns are
                // 15-character text fields rather than date fields.
                f.add("FOLDER_ID", 'I', 0, 0, 1);
                f.add("PARENT_ID", 'I', 0, 0, 0);
                f.add("CMP_ID", 'I', 0, 0, 0);
				f.add("TYPE", 'C', 20, 0, 1);
                f.add("NAME", 'W', 100, 0, 1);
				f.add("DESC", 'W', 200, 0, 0);
				f.add("CREATE_SUB", 'I', 0, 0, 1);
				f.add("C_DATE", 'C', 15, 0, 1);
                f.add("C_USER", 'W', 100, 0, 1);
				f.add("LM_DATE", 'C', 15, 0, 1);
				f.add("LM_USER", 'W', 100, 0, 1);

                t = new CodeBase.Tag4info(cb);
                t.add("PK_TAG", "FOLDER_ID", "", 20, 0);
                t.add("PK_PARENT", "PARENT_ID", "", 0, 0);
                t.add("PK_CMP", "CMP_ID", "", 0, 0);

                d.create(ref cb, "PP4_FOLDERS", ref f, ref t);
                if(d.isValid() == 0)
                    throw new Exception("Cannot crate database file");
			}
            d.close();
            
            // PP4_COMPONENTS
            d.open(ref cb, "PP4_COMPONENTS");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // Both CMP_ID and GUID get tags, so a component row can be found by either value.
                f.add("CMP_ID", 'I', 0, 0, 1);
                f.add("GUID", 'C', 40, 0, 1);
                f.add("TYPE", 'C', 20, 0, 1);
                f.add("FILENAME", 'W', 4096, 0, 1);
                f.add("NAME", 'W', 100, 0, 1);
                f.add("DESC", 'W', 200, 0, 0);
                f.add("C_DATE", 'C', 15, 0, 1);
                f.add("C_USER", 'W', 100, 0, 1);
                f.add("LM_DATE", 'C', 15, 0, 1);
                f.add("LM_USER", 'W', 100, 0, 1);

                t = new CodeBase.Tag4info(cb);
                t.add("PK_TAG", "CMP_ID", "", 20, 0);
                t.add("PK_GUID", "GUID", "", 20, 0);

                d.create(ref cb, "PP4_COMPONENTS", ref f, ref t);
                if(d.isValid() == 0)
                    throw new Exception("Cannot crate database file");
			}
            d.close();
            
            // PP4_LICENSES
            d.open(ref cb, "PP4_LICENSES");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // A single SERIAL text field and no tags.
                f.add("SERIAL", 'C', 30, 0, 0);

                d.create(ref cb, "PP4_LICENSES", ref f);
                if(d.isValid() == 0)
                    throw new Exception("Cannot crate database file");
			}
            d.close();

			// PP4_SYSPARAMS
			d.open(ref cb, "PP4_SYSPARAMS");
			if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
			{
				cb.errorCode = 0;

				f = new CodeBase.Field4info(ref cb);
				// Only NAME is tagged; NAME_HASH and ALT_HASH are stored but not indexed in this
				// table.
				f.add("NAME", 'C', 100, 0, 1);
				f.add("NAME_HASH", 'N', 15, 0, 1);
				f.add("ALT_HASH", 'C', 41, 0, 1);
				f.add("VALUE", 'C', 1000, 0, 0);

				t = new CodeBase.Tag4info(cb);
				t.add("PK_NAME", "NAME", "", 20, 0);

				d.create(ref cb, "PP4_SYSPARAMS", ref f, ref t);
				if(d.isValid() == 0)
					throw new Exception("Cannot crate database file");
			}
			d.close();

			// PP4_EXCLUDEHELO
			d.open(ref cb, "PP4_EXCLUDEHELO");
			if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
			{
				cb.errorCode = 0;

				f = new CodeBase.Field4info(ref cb);
				// Three columns like those in PP4_SYSPARAMS, but here DOMAIN, DOM_HASH and
				// ALT_HASH each get their own tag.
				f.add("DOMAIN", 'C', 100, 0, 1);
				f.add("DOM_HASH", 'N', 15, 0, 1);
				f.add("ALT_HASH", 'C', 41, 0, 1);

				t = new CodeBase.Tag4info(cb);
				t.add("PK_DOMAIN", "DOMAIN", "", 20, 0);
				t.add("PK_HASH", "DOM_HASH", "", 20, 0);
				t.add("PK_AHASH", "ALT_HASH", "", 20, 0);

				d.create(ref cb, "PP4_EXCLUDEHELO", ref f, ref t);
				if(d.isValid() == 0)
					throw new Exception("Cannot crate database file");
			}
			d.close();

            // PP4_EXCLUDEIP
            d.open(ref cb, "PP4_EXCLUDEIP");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // PP4_EXCLUDEIP, PP4_DMZLIST and PP4_EXCLUDEPROCESS share this layout: START and
                // END text fields, each with a numeric _HELP companion, plus IS_RANGE.
                f.add("START", 'C', 20, 0, 1);
				f.add("START_HELP", 'N', 20, 0, 1);
				f.add("END", 'C', 20, 0, 1);
				f.add("END_HELP", 'N', 20, 0, 1);
				f.add("IS_RANGE", 'N', 1, 0, 1);

				t = new CodeBase.Tag4info(cb);
				// The tags index the numeric START_HELP and END_HELP columns, not the START and
				// END text.
				t.add("TAG_START", "START_HELP", "", 0, 0);
				t.add("TAG_END", "END_HELP", "", 0, 0);

				d.create(ref cb, "PP4_EXCLUDEIP", ref f, ref t);
				if(d.isValid() == 0)
					throw new Exception("Cannot crate database file");
			}
            d.close();

            // PP4_DMZLIST
            d.open(ref cb, "PP4_DMZLIST");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // Same fields and tags as PP4_EXCLUDEIP, written out separately, so an edit to one
                // block does not carry over to the others.
                f.add("START", 'C', 20, 0, 1);
				f.add("START_HELP", 'N', 20, 0, 1);
				f.add("END", 'C', 20, 0, 1);
				f.add("END_HELP", 'N', 20, 0, 1);
				f.add("IS_RANGE", 'N', 1, 0, 1);

				t = new CodeBase.Tag4info(cb);
				t.add("TAG_START", "START_HELP", "", 0, 0);
				t.add("TAG_END", "END_HELP", "", 0, 0);

				d.create(ref cb, "PP4_DMZLIST", ref f, ref t);
				if(d.isValid() == 0)
					throw new Exception("Cannot crate database file");
			}
            d.close();

            // PP4_EXCLUDEPROCESS
            d.open(ref cb, "PP4_EXCLUDEPROCESS");
            if (cb.errorCode != (int)CodeBase.ERROR4CODE.r4success)
            {
                cb.errorCode = 0;

                f = new CodeBase.Field4info(ref cb);
                // Third copy of the START/END layout, again tagged only on the two _HELP columns.
                f.add("START", 'C', 20, 0, 1);
				f.add("START_HELP", 'N', 20, 0, 1);
				f.add("END", 'C', 20, 0, 1);
				f.add("END_HELP", 'N', 20, 0, 1);
				f.add("IS_RANGE", 'N', 1, 0, 1);

				t = new CodeBase.Tag4info(cb);
				t.add("TAG_START", "START_HELP", "", 0, 0);
				t.add("TAG_END", "END_HELP", "", 0, 0);

				d.create(ref cb, "PP4_EXCLUDEPROCESS", ref f, ref t);
				if(d.isValid() == 0)
					throw new Exception("Cannot crate database file");
			}
            // On the normal path, this last close leaves no table open when the method returns.
            d.close();
        }
	}
}
