/*
 * Builds the fixed list of 62 calculation sheet columns, stored in ArrayList order from Quote at
 * index 0 to Message at index 61. Each column is a typeCSField with a display name, a title, a
 * selection flag and the SQL-style type VARCHAR(255). The constructor fills one struct variable,
 * adds it, then overwrites its names for the next column, relying on each Add keeping its own
 * copy. Every column starts selected.
 */
namespace LorraRex
{
    public class CalculationSheet_FieldList: System.Collections.ArrayList
    {
        /// <summary>
        /// Describes one column. As a struct, each Add into the ArrayList boxes a separate copy, so
        /// later changes to the local fld leave stored entries unchanged. Changing an entry read
        /// back by index means storing the changed copy back.
        /// </summary>
        public struct typeCSField
        {
            /// <summary>
            /// Label shown for the column; it may contain spaces and symbols such as "%" and "#".
            /// </summary>
            public string fieldname;
            /// <summary>
            /// Name variant of the column; for some columns spaces become underscores, for others
            /// it matches fieldname exactly.
            /// </summary>
            public string fieldtitle;
            /// <summary>
            /// Selection flag; the constructor sets it to true for all columns.
            /// </summary>
            public bool bSelected;
            /// <summary>
            /// Column type text, the same "VARCHAR(255)" for every entry, so numeric values are
            /// also kept as text.
            /// </summary>
            public string fieldtype;
        }

        QSRC.typeCO_LINE m_currentline;

        public CalculationSheet_FieldList()
        {
            typeCSField fld;
            // Set once before the first Add, and each later copy still carries true because only
            // the three string fields are reassigned per column. All four fields must be assigned
            // before the first Add for the local to count as definitely assigned.
            fld.bSelected = true;

            // Indices 0 to 6 hold quote, item, revision, quantity, tag, service and PID number.
            fld.fieldname = "Quote"; fld.fieldtitle = "Quote"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Item"; fld.fieldtitle = "Item"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // First column whose title differs from its name: "Revision No" becomes "Revision_No".
            fld.fieldname = "Revision No"; fld.fieldtitle = "Revision_No"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Qty"; fld.fieldtitle = "Qty"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Tag"; fld.fieldtitle = "Tag"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Service"; fld.fieldtitle = "Service"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "PID No"; fld.fieldtitle = "PID_No"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // Only the last space is replaced here, so "Inlet Pipe Size" has the title "Inlet
            // Pipe_Size"; code that looks columns up by title has to use it exactly as written.
            fld.fieldname = "Inlet Pipe Size"; fld.fieldtitle = "Inlet Pipe_Size"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Inlet Pipe Sched"; fld.fieldtitle = "Inlet Pipe_Sched"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Outlet Pipe Size"; fld.fieldtitle = "Outlet Pipe_Size"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Outlet Pipe Sched"; fld.fieldtitle = "Outlet Pipe_Sched"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // From here, most measured values are followed at the next index by their unit column,
            // for example Design Pressure at 11 and Design Pressure UOM at 12.
            fld.fieldname = "Design Pressure"; fld.fieldtitle = "Design_Pressure"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Design Pressure UOM"; fld.fieldtitle = "Design_Pressure_UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Design Temp"; fld.fieldtitle = "Design_Temp"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Design Temp UOM"; fld.fieldtitle = "Design_Temp_UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Min Design Temp"; fld.fieldtitle = "Min_Design_Temp"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Min Design Temp UOM"; fld.fieldtitle = "Min_Design_Temp_UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // From index 17 on, titles equal names, spaces included.
            fld.fieldname = "Application"; fld.fieldtitle = "Application"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Fluid type"; fld.fieldtitle = "Fluid type"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Fluid name"; fld.fieldtitle = "Fluid name"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Process cases"; fld.fieldtitle = "Process cases"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Flow rate"; fld.fieldtitle = "Flow rate"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Flow Rate UOM"; fld.fieldtitle = "Flow Rate UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Flow rate gas (for two phase)"; fld.fieldtitle = "Flow rate gas (for two phase)"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Flow Rate gas UOM"; fld.fieldtitle = "Flow Rate gas UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // Inlet pressure (25) and Outlet Pressure (26) share the single unit column Pressures
            // UOM at 27 rather than each having its own.
            fld.fieldname = "Inlet pressure"; fld.fieldtitle = "Inlet pressure"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Outlet Pressure"; fld.fieldtitle = "Outlet Pressure"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Pressures UOM"; fld.fieldtitle = "Pressures UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Pressure drop"; fld.fieldtitle = "Pressure drop"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Pressure drop UOM"; fld.fieldtitle = "Pressure drop UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Temperature"; fld.fieldtitle = "Temperature"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // The name and title have two spaces between "Temperature" and "UOM", so a match on
            // "Temperature UOM" with one space would miss this column.
            fld.fieldname = "Temperature  UOM"; fld.fieldtitle = "Temperature  UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // Z and MW (32, 33), like Liquid Gf and k (42, 43) further on, have no unit column
            // after them.
            fld.fieldname = "Z"; fld.fieldtitle = "Z"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "MW"; fld.fieldtitle = "MW"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Vapor Pressure"; fld.fieldtitle = "Vapor Pressure"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Vapor pressure UOM"; fld.fieldtitle = "Vapor pressure UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Critical Pressure"; fld.fieldtitle = "Critical Pressure"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Critical pressure UOM"; fld.fieldtitle = "Critical pressure UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Viscosity"; fld.fieldtitle = "Viscosity"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Viscosity UOM"; fld.fieldtitle = "Viscosity UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Gas Density"; fld.fieldtitle = "Gas Density"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Gas Density UOM"; fld.fieldtitle = "Gas Density UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Liquid Gf"; fld.fieldtitle = "Liquid Gf"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "k"; fld.fieldtitle = "k"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Flowing Condition"; fld.fieldtitle = "Flowing Condition"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // Indices 45 to 51 hold required and oversize Cv, sound level, percent travel, percent
            // Cv, FL and critical FL.
            fld.fieldname = "required Cv"; fld.fieldtitle = "required Cv"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Oversize required Cv"; fld.fieldtitle = "Oversize required Cv"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Sound Level"; fld.fieldtitle = "Sound Level"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "% travel"; fld.fieldtitle = "% travel"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "% Cv"; fld.fieldtitle = "% Cv"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "FL"; fld.fieldtitle = "FL"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "critical FL"; fld.fieldtitle = "critical FL"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "sonic diameter"; fld.fieldtitle = "sonic diameter"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // The unit column is spelled "diamater" in both name and title, unlike "sonic
            // diameter" just before it, so lookups must use that spelling.
            fld.fieldname = "sonic diamater UOM"; fld.fieldtitle = "sonic diamater UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Mach #"; fld.fieldtitle = "Mach #"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Valve Velocity"; fld.fieldtitle = "Valve Velocity"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Valve Velocity UOM"; fld.fieldtitle = "Valve Velocity UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "% flashing"; fld.fieldtitle = "% flashing"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Xt"; fld.fieldtitle = "Xt"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Full Open Flow rate"; fld.fieldtitle = "Full Open Flow rate"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            fld.fieldname = "Full open Flow rate UOM"; fld.fieldtitle = "Full open Flow rate UOM"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);

            // Message is the last column, at index 61, giving a Count of 62 after construction.
            fld.fieldname = "Message"; fld.fieldtitle = "Message"; fld.fieldtype = "VARCHAR(255)";
            Add(fld);
        }
    }
}
