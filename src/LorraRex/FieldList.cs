/*
 * Builds a fixed, ordered catalog of 165 field descriptors inside an ArrayList subclass. Each
 * descriptor pairs a display label with an underscore-joined title and a column type written in
 * SQL VARCHAR syntax. All the work happens in the constructor, which fills one reusable struct
 * local and adds it over and over; each Add boxes a copy, so later writes to the local never reach
 * stored entries. Every entry starts selected and with the same type, so callers that want other
 * values must change entries after construction. Entries are addressed by position, so the
 * insertion order is the list's index order.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace LorraRex
{
    /// <summary>
    /// Inherits every ArrayList member, so items come back as object and must be unboxed to
    /// FieldList.typeField before use. The list accepts any object and does not reject duplicates,
    /// so the shape and uniqueness of entries rest on the constructor below and on whatever callers
    /// add later.
    /// </summary>
    public class FieldList: ArrayList
    {
        private QSRC.typeCO_LINE m_currentline;
        /// <summary>
        /// A value type stored boxed in the list. Reading an element through the indexer and
        /// unboxing it yields a copy, so setting bSelected on that copy changes nothing until the
        /// modified struct is assigned back through the indexer at the same position.
        /// </summary>
        public struct typeField
        {
            /// <summary>
            /// Human-readable label; it may contain spaces, dots and slashes, as in "Body S/A
            /// Price".
            /// </summary>
            public String fieldname;
            /// <summary>
            /// Identifier-style form of the label with spaces turned into underscores, though not
            /// by a fixed rule: some words are shortened or dropped ("Trim Package Price" becomes
            /// "Trim_Price") and letter case can differ. Code must therefore find one from the
            /// other through this list rather than compute it.
            /// </summary>
            public String fieldtitle;
             /// <summary>
             /// The constructor sets this to true for every entry; it is the only per-entry flag.
             /// </summary>
             public Boolean bSelected;
             /// <summary>
             /// Column type text. The constructor gives every entry "VARCHAR(255)", including price
             /// and quantity entries, so nothing in this list marks a field as numeric.
             /// </summary>
             public String fieldtype;
        }
        /// <summary>
        /// Each call builds its own complete set of 165 entries in a fixed order. Two FieldList
        /// instances share no state, and a newly constructed list is never empty: Quote lands at
        /// index 0 and Volume Tank Material at index 164.
        /// </summary>
        public FieldList()
        {
            
            // A single local is reused for every entry. Because typeField is a struct and
            // ArrayList.Add takes object, each Add stores a boxed snapshot, so overwriting the
            // fields afterwards leaves earlier entries unchanged.
            typeField aField;
            
            // C# definite assignment requires all four fields to be set before the first Add reads
            // the struct. That is why bSelected is set once here; the same value then carries into
            // every later entry. Setting it to false partway down would affect only the entries
            // added after that point.
            aField.bSelected = true;
            aField.fieldname = "Quote";
            aField.fieldtitle = "Quote";
            aField.fieldtype = "VARCHAR(255)";
            // First entry, index 0. The rest of the constructor repeats the same three assignments
            // plus Add. fieldtype is rewritten each time with the same value, so an entry that
            // needs another type only has to change its own assignment.
            Add(aField);
            aField.fieldname = "Quote Rev";
            aField.fieldtitle = "Quote_Rev";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Item";
            aField.fieldtitle = "Item";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Required Date";
            aField.fieldtitle = "Required_Date";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Revision no.";
            aField.fieldtitle = "Revision_No";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Qty";
            aField.fieldtitle = "Qty";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Tag";
            aField.fieldtitle = "Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // Trailing dots are dropped and lowercase "no" becomes "No" in the title, so "Serial
            // no." turns into "Serial_No". Revision no. and PID no. follow the same pattern.
            aField.fieldname = "Serial no.";
            aField.fieldtitle = "Serial_No";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Service";
            aField.fieldtitle = "Service";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "PID no.";
            aField.fieldtitle = "PID_No";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Pipe Size Schedule";
            aField.fieldtitle = "Pipe_Size_Sched";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Pipe Class";
            aField.fieldtitle = "Pipe_Class";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Design Pressure";
            aField.fieldtitle = "Design_Pressure";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Design Temp";
            aField.fieldtitle = "Design_Temp";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Body Type";
            aField.fieldtitle = "Body_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Body Size";
            aField.fieldtitle = "Body_Size";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Model Number";
            aField.fieldtitle = "Model_Number";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Body Material";
            aField.fieldtitle = "Body_Material";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Valve Rating";
            aField.fieldtitle = "Valve_Rating";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "End Connection";
            aField.fieldtitle = "End_Connection";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Bonnet Type";
            aField.fieldtitle = "Bonnet_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Packing";
            aField.fieldtitle = "Packing";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // Several material titles shorten Material to Matl (Cage_Guide_Matl, Stem_Matl,
            // Plug_Matl, Seat_Ring_Matl), while others such as Body_Material keep the full word,
            // so a title's spelling can't be predicted from its label.
            aField.fieldname = "Cage Guide Material";
            aField.fieldtitle = "Cage_Guide_Matl";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Stem Material";
            aField.fieldtitle = "Stem_Matl";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // Positions are implicit. Inserting an entry anywhere shifts every later index by one,
            // so anything that addresses entries by number, such as Plug Type here at index 24,
            // must be updated along with it.
            aField.fieldname = "Plug Type";
            aField.fieldtitle = "Plug_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Plug Material";
            aField.fieldtitle = "Plug_Matl";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Seat Ring Type";
            aField.fieldtitle = "Seat_Ring_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Seat Ring Material";
            aField.fieldtitle = "Seat_Ring_Matl";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Characteristic";
            aField.fieldtitle = "Characteristic";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Leakage Class";
            aField.fieldtitle = "Leakage_Class";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Flow Action";
            aField.fieldtitle = "Flow_Action";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Rated Adj Cv";
            aField.fieldtitle = "Rated_Adj_Cv";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Actuator Type";
            aField.fieldtitle = "Actuator_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Actuator Model";
            aField.fieldtitle = "Actuator_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Actuator Size";
            aField.fieldtitle = "Actuator_Size";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // Shutoff DP and the following Shutoff are separate entries with separate titles. A
            // prefix match on "Shutoff" would hit both, so lookups need the whole name.
            aField.fieldname = "Shutoff DP";
            aField.fieldtitle = "Shutoff_DP";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Shutoff";
            aField.fieldtitle = "Shutoff";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Bench Range";
            aField.fieldtitle = "Bench_Range";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Air Action";
            aField.fieldtitle = "Air_Action";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Fail Position";
            aField.fieldtitle = "Fail_Position";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Hand Wheel";
            aField.fieldtitle = "Hand_Wheel";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Input Supply";
            aField.fieldtitle = "Input_Supply";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Air Supply";
            aField.fieldtitle = "Air_Supply";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Mounting Position";
            aField.fieldtitle = "Mounting_Position";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Max Avail Air Supply";
            aField.fieldtitle = "Max_Avail_Air_Supply";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Positioner Type";
            aField.fieldtitle = "Positioner_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Positioner Tag";
            aField.fieldtitle = "Positioner_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Positioner Model";
            aField.fieldtitle = "Positioner_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Positioner Input";
            aField.fieldtitle = "Positioner_Input";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Positioner Action";
            aField.fieldtitle = "Positiioner_Action";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Positioner Cam";
            aField.fieldtitle = "Positioner_Cam";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Gauges";
            aField.fieldtitle = "Gauges";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Airset";
            aField.fieldtitle = "Airset";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Model";
            aField.fieldtitle = "Transducer_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Tag";
            aField.fieldtitle = "Transducer_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Input";
            aField.fieldtitle = "Transducer_Input";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Output";
            aField.fieldtitle = "Transducer_Output";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Action";
            aField.fieldtitle = "Transducer_Action";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Airset";
            aField.fieldtitle = "Transducer_Airset";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Mounting";
            aField.fieldtitle = "Transducer_Mounting";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Booster Manufacturer";
            aField.fieldtitle = "Booster_Manufacturer";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Booster Model";
            aField.fieldtitle = "Booster_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Booster Qty";
            aField.fieldtitle = "Booster_Qty";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Switch Manufacturer";
            aField.fieldtitle = "Switch_Manufacturer";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Switch Model";
            aField.fieldtitle = "Switch_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Switch Qty";
            aField.fieldtitle = "Switch_Qty";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Accessory Piping";
            aField.fieldtitle = "Accessory_Piping";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Solenoid";
            aField.fieldtitle = "Solenoid";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Solenoid Tag";
            aField.fieldtitle = "Solenoid_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // The numbered accessory entries come in adjacent Model/Tag pairs from 1 to 6, so
            // Accessory1 Model sits at index 69 and Accessory6 Tag at index 80.
            aField.fieldname = "Accessory1 Model";
            aField.fieldtitle = "Accessory1_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Accessory1 Tag";
            aField.fieldtitle = "Accessory1_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Accessory2 Model";
            aField.fieldtitle = "Accessory2_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Accessory2 Tag";
            aField.fieldtitle = "Accessory2_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
           
            aField.fieldname = "Accessory3 Model";
            aField.fieldtitle = "Accessory3_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Accessory3 Tag";
            aField.fieldtitle = "Accessory3_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Accessory4 Model";
            aField.fieldtitle = "Accessory4_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Accessory4 Tag";
            aField.fieldtitle = "Accessory4_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Accessory5 Model";
            aField.fieldtitle = "Accessory5_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Accessory5 Tag";
            aField.fieldtitle = "Accessory5_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Accessory6 Model";
            aField.fieldtitle = "Accessory6_Model";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Accessory6 Tag";
            aField.fieldtitle = "Accessory6_Tag";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Factory Notes";
            aField.fieldtitle = "Factory_Notes";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
           
            // Valve Description is at index 82. Most entries from index 83 to 118 are labelled as
            // prices, discounts or totals, yet they keep the same VARCHAR(255) type as the
            // descriptive fields.
            aField.fieldname = "Valve Description";
            aField.fieldtitle = "Valve_Description";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // Here label and title diverge: "S/A" and its slash are dropped, leaving "Body_Price".
            // In Technical/Factory Note price, the other label with a slash, the slash becomes an
            // underscore instead.
            aField.fieldname = "Body S/A Price";
            aField.fieldtitle = "Body_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Bolting Price";
            aField.fieldtitle = "Bolting_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Trim Package Price";
            aField.fieldtitle = "Trim_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Packing Package Price";
            aField.fieldtitle = "Packing_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Actuator Price";
            aField.fieldtitle = "Actuator_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Positioner Price";
            aField.fieldtitle = "Positioner_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transducer Price";
            aField.fieldtitle = "Transducer_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Airset Price";
            aField.fieldtitle = "Airset_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Airset Gauge";
            aField.fieldtitle = "Airset_Gauge";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Solenoid Price";
            aField.fieldtitle = "Solenoid_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Technical/Factory Note price";
            aField.fieldtitle = "Technical_Factory_Note_price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Bonnet Price";
            aField.fieldtitle = "Bonnet_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Booster Price";
            aField.fieldtitle = "Booster_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Switch Price";
            aField.fieldtitle = "Switch_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transfer Value Price";
            aField.fieldtitle = "Transfer_Value_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Reducers Price";
            aField.fieldtitle = "Reducers_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Tubing Price";
            aField.fieldtitle = "Tubing_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Restrictor Price";
            aField.fieldtitle = "Restrictor_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Base Final Price";
            aField.fieldtitle = "Base_Final_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Primary Inst Price";
            aField.fieldtitle = "Primary_Inst_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Torque Tube Price";
            aField.fieldtitle = "Torque_Tube_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Drain Conn Price";
            aField.fieldtitle = "Drain_Conn_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Vent Conn Price";
            aField.fieldtitle = "Vent_Conn_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "QualityPlans Price";
            aField.fieldtitle = "QualityPlans_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "UserAccessories Price";
            aField.fieldtitle = "UserAccessories_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Adder1 Price";
            aField.fieldtitle = "Adder1_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Adder2 Price";
            aField.fieldtitle = "Adder2_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Adder3 Price";
            aField.fieldtitle = "Adder3_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Adder4 Price";
            aField.fieldtitle = "Adder4_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Adder5 Price";
            aField.fieldtitle = "Adder5_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // Total, guideline, discount and final amounts are separate entries. This class only
            // stores their descriptors and computes nothing, so nothing here ties a discount
            // amount to its percentage or a total to its parts.
            aField.fieldname = "Total List Price";
            aField.fieldtitle = "Total_List_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Total Guideline Price";
            aField.fieldtitle = "Total_Guideline_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Discount Percentage";
            aField.fieldtitle = "Discount_Percentage";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Discount Amount";
            aField.fieldtitle = "Discount_Amount";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
           
            aField.fieldname = "Final Unit Price";
            aField.fieldtitle = "Final_Unit_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Final Extended Price";
            aField.fieldtitle = "Final_Extended_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // After the final price entries the order returns to descriptive fields, with Level
            // Type at index 119, so the price entries are not the last ones in the list.
            aField.fieldname = "Level Type";
            aField.fieldtitle = "Level_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Selected Construction";
            aField.fieldtitle = "Selected_Construction";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Connections";
            aField.fieldtitle = "Connections";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // The title lowercases "material" while the label capitalises it. A case-sensitive
            // comparison of label and title, even after swapping spaces for underscores, fails for
            // this entry, for Displacer Material and for Auxilary Connection.
            aField.fieldname = "MEch chamber Material";
            aField.fieldtitle = "MEch_chamber_material";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Displacer Material";
            aField.fieldtitle = "Displacer_material";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Torque Tube";
            aField.fieldtitle = "Torque_Tube";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Auxilary Connection";
            aField.fieldtitle = "Auxilary_connection";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Primary Instrument";
            aField.fieldtitle = "Primary_Instrument";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // A second run of price entries starts here at index 127 and ends with Outlet Reducer
            // Price at index 133, apart from the first run that ended at index 118.
            aField.fieldname = "Volume Tank Price";
            aField.fieldtitle = "Volume_Tank_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);	
            aField.fieldname = "Positioner Airset Price";
            aField.fieldtitle = "Positioner_Airset_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);	
            aField.fieldname = "Transducer Airset Price";
            aField.fieldtitle = "Transducer_Airset_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);	
            aField.fieldname = "Solenoid Airset Price";
            aField.fieldtitle = "Solenoid_Airset_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);	
            
            aField.fieldname = "Booster Airset Price";
            aField.fieldtitle = "Booster_Airset_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Transfer Valve Airset Price";
            aField.fieldtitle = "Transfer_Valve_Airset_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Outlet Reducer Price";
            aField.fieldtitle = "Outlet_Reducer_Price";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // From index 134 onward, body, trim, positioner and transducer entries appear again,
            // away from their earlier neighbours. The list is not grouped by topic; only insertion
            // position orders it.
            aField.fieldname = "Body Gasket Material";
            aField.fieldtitle = "Body_Gasket_Material";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Trim Size";
            aField.fieldtitle = "Trim_Size";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Cage Retainer Material";
            aField.fieldtitle = "Cage_Retainer_Material";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Positioner Manufacturer";
            aField.fieldtitle = "Positioner_Manufacturer";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Transducer Manufacturer";
            aField.fieldtitle = "Transducer_Manufacturer";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Trim Travel";
            aField.fieldtitle = "Trim_Travel";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Body Studs";
            aField.fieldtitle = "Body_Studs";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Body Nuts";
            aField.fieldtitle = "Body_Nuts";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);

            aField.fieldname = "Limit Stop Open";
            aField.fieldtitle = "Limit_Stop_Open";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);            
            
            aField.fieldname = "Limit Stop Closed";
            aField.fieldtitle = "Limit_Stop_Closed";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // Five paint entries run from index 144 to 148: one procedure and four colour
            // locations. The Actuator HandWheel label writes HandWheel as one word, unlike the
            // Hand Wheel entry at index 40, so the two differ in both spacing and title.
            aField.fieldname = "Paint Procedure";
            aField.fieldtitle = "Paint_Procedure";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Paint Color Body";
            aField.fieldtitle = "Paint_Color_Body";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Paint Color Actuator Yoke";
            aField.fieldtitle = "Paint_Color_Actuator_Yoke";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Paint Color Actuator Case";
            aField.fieldtitle = "Paint_Color_Actuator_Case";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Paint Color Actuator HandWheel";
            aField.fieldtitle = "Paint_Color_Actuator_HandWheel";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Tubing Material";
            aField.fieldtitle = "Tubing_Material";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Tubing Size Min";
            aField.fieldtitle = "Tubing_Size_Min";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Fitting Type";
            aField.fieldtitle = "Fitting_Type";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // Project Name at index 152 through Customer PO at index 155 hold project and order
            // details in the same text type as the technical fields.
            aField.fieldname = "Project Name";
            aField.fieldtitle = "Project_Name";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "End User Name";
            aField.fieldtitle = "End_User_Name";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "End User Location";
            aField.fieldtitle = "End_User_Location";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Customer PO";
            aField.fieldtitle = "Customer_PO";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Selection Notes";
            aField.fieldtitle = "Selection_Notes";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Sizing Notes";
            aField.fieldtitle = "Sizing_Notes";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Min Design Temp";
            aField.fieldtitle = "Min_Design_Temp";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // This general Notes entry, at index 159, sits alongside Factory, Selection and Sizing
            // notes at indexes 81, 156 and 157. Each has a distinct title, so they stay separate
            // fields.
            aField.fieldname = "Notes";
            aField.fieldtitle = "Notes";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            // UserName and Country, at indexes 160 and 161, reuse the label as the title
            // unchanged, since neither contains a space.
            aField.fieldname = "UserName";
            aField.fieldtitle = "UserName";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            
            aField.fieldname = "Country";
            aField.fieldtitle = "Country";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);

            // The last three entries, at indexes 162 to 164, close the list. Appending new entries
            // after them leaves every existing index unchanged, unlike inserting earlier.
            aField.fieldname = "TRS Application";
            aField.fieldtitle = "TRS_Application";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            aField.fieldname = "Volume Tank Size";
            aField.fieldtitle = "Volume_Tank_Size";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
            // Final Add. After it, Count is 165 and every entry has bSelected true and fieldtype
            // "VARCHAR(255)".
            aField.fieldname = "Volume Tank Material";
            aField.fieldtitle = "Volume_Tank_Material";
            aField.fieldtype = "VARCHAR(255)";
            Add(aField);
        }
    }
    
}
