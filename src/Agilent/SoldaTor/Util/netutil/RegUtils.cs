/*
 * Switches a DDT prototype table in the _CONFIG register into a protected form and back.
 * MakeDDTReadOnly first saves the untouched table under its name with an "a" prefix, then edits
 * the original in place. RestoreOriginalDDT copies that saved table back over the edited one and
 * removes the copy. Both methods look up the prefixed table first: its presence marks the
 * protected state, so a make call followed by a restore call returns the table to its saved
 * content.
 */
using System;
using System.Collections.Generic;
using Agilent.SoldaTor.Util.DopFacade;
using Agilent.SoldaTor.hpcoreApi;

namespace Agilent.SoldaTor.Util.netutil
{
    public class RegUtils
    {
        /// <summary>
        /// Index of the object in the _CONFIG register that holds the DDT tables; both methods read
        /// from it.
        /// </summary>
        private const int DDT_PROTOTYPES_OBJ = 3;

        /// <summary>
        /// Codes stored as shorts in each DDT row's Control column; MakeDDTReadOnly rewrites some
        /// of these codes into others.
        /// </summary>
        private enum ControlType : short
        {
            Pulldown = 0,
            List = 2,
            ComboField = 3,
            ComboBox = 4,
            ListBox = 5,
            ReadOnlyList = 7,
            ReadOnlyComboBox = 8,
            ReadOnlyPulldown = 9,
            ReadOnlyComboField = 10
        }

        static public void MakeDDTReadOnly(string sDDT)
        {
            HpCore core = HpCore.getInstance();
            RegLib regLib = new RegLib(core.hRegLibId);
            Obj def = regLib.reg("_CONFIG").obj(DDT_PROTOTYPES_OBJ);

            string sTmpDDT = "a" + sDDT;
            Tab tTmpDDT = def.tab(sTmpDDT);
            Tab tDDT = def.tab(sDDT);

            // Returning when the backup already exists stops a second call from copying the
            // already edited table over the saved original. With no table of that name there is
            // nothing to protect.
            if (tTmpDDT.Exists || !tDDT.Exists)
                return;

            //DDT without the temporary prefix exists, so use it to create the temporary DDT
            tTmpDDT = tDDT.Copy("a" + sDDT);
            // The backup is placed in the same object, where RestoreOriginalDDT looks for it under
            // the prefixed name.
            def.Append(tTmpDDT);

            //Change the original DDT to show no Insert/Delete buttons and fields cannot be inserted and/or deleted any more
            if( tDDT.hdr( "Btn1" ).Exists )
                tDDT.hdr("Btn1").Value = "Enter,-50,1,30,9,NOP";
            if (tDDT.hdr("Btn2").Exists)
                tDDT.hdr("Btn2").Value = "Insert...,-80,1,30,9,NOP";

            if (tDDT.hdr("DeleteProtected").Exists)
            {
                TabHdr deleteHdr = tDDT.hdr("DeleteProtected");
                Type deleteType = deleteHdr.Value.GetType();
                // Writes 1 in the header's current runtime type, so the stored type stays the
                // same: a short header gets (short)1 and a double gets 1.0. Any type not in the
                // list, such as bool, gets true.
                deleteHdr.Value = deleteType == typeof(long) ? (object)1L : deleteType == typeof(int) ? (object)1 : deleteType == typeof(short) ? (object)(short)1 : deleteType == typeof(double) ? (object)1d : (object)true;
            }
            else
            {
                // A missing flag header is created rather than skipped, holding the double 1.0.
                TabHdr tph = new TabHdr("DeleteProtected", 1.0);
                tDDT.Append(tph);
            }
            if (tDDT.hdr("InsertProtected").Exists)
            {
                TabHdr insertHdr = tDDT.hdr("InsertProtected");
                Type insertType = insertHdr.Value.GetType();
                insertHdr.Value = insertType == typeof(long) ? (object)1L : insertType == typeof(int) ? (object)1 : insertType == typeof(short) ? (object)(short)1 : insertType == typeof(double) ? (object)1d : (object)true;
            }
            else
            {
                TabHdr tph = new TabHdr("InsertProtected", 1.0);
                tDDT.Append(tph);
            }

            // Update all dropdown lists to be use the CB_PULLDOWN style
            for (int i = 1; i <= tDDT.Rows; i++)
            {
                // Rows are 1-based. A row whose Control is 2 (List) becomes 0 (Pulldown), 5 also
                // becomes 0, 4 becomes 3, 7 becomes 9 and 8 becomes 10; any other code is left
                // alone. The cell must hold a short, because it is cast directly.
                if ((short)tDDT[i,"Control"] == (short)ControlType.List)
                    tDDT[i, "Control"] = (short)ControlType.Pulldown;
                else if ((short)tDDT[i, "Control"] == (short)ControlType.ComboBox)
                    tDDT[i, "Control"] = (short)ControlType.ComboField;
                else if ((short)tDDT[i, "Control"] == (short)ControlType.ListBox)
                    tDDT[i, "Control"] = (short)ControlType.Pulldown;
                // the read only list is mapped to the 'new' read only CB
                else if ((short)tDDT[i, "Control"] == (short)ControlType.ReadOnlyList)
                    tDDT[i, "Control"] = (short)ControlType.ReadOnlyPulldown;
                // read only combo maps to 'old' read only CB
                else if ((short)tDDT[i, "Control"] == (short)ControlType.ReadOnlyComboBox)
                    tDDT[i, "Control"] = (short)ControlType.ReadOnlyComboField;
            }
        }

        /// <summary>
        /// Does nothing unless MakeDDTReadOnly left a backup. Otherwise it deletes the edited
        /// table, copies the backup back under the plain name and then deletes the backup, so a
        /// later MakeDDTReadOnly starts again from the restored table.
        /// </summary>
        static public void RestoreOriginalDDT(string sDDT)
        {
            HpCore core = HpCore.getInstance();
            RegLib regLib = new RegLib(core.hRegLibId);
            Obj def = regLib.reg("_CONFIG").obj(DDT_PROTOTYPES_OBJ);

            string sTmpDDT = "a" + sDDT;
            Tab tTmpDDT = def.tab(sTmpDDT);
            Tab tDDT = def.tab(sDDT);

            //Write-protected copy not found
            if (!tTmpDDT.Exists)
                return;

            //Delete current version of DDT
            def.DeleteTable(sDDT);

            //Restore original DDT
            tDDT = tTmpDDT.Copy(sDDT);
            def.Append(tDDT);

            //Delete temporary DDT
            def.DeleteTable(sTmpDDT);
        }
    }
}
