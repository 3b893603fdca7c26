/*
 * Builds a fixed, ordered catalogue of report fields: the constructor fills the list through
 * ArrayList.Add with one typeFCField entry per field, pairing a display name with a report table
 * title and a column type. Entries come from one reused local struct that is overwritten before
 * each Add. Because the struct is a value type, each Add stores a boxed copy, so stored entries
 * keep their own values. Every entry made here is selected and typed VARCHAR(255), and entries
 * appear in the order of the Add calls. Readers cast items back to typeFCField and get a copy, so
 * changes must be stored back by index to reach the list.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace LorraRex
{
	/// <summary>
	/// As an ArrayList the list is untyped: it takes any object, keeps insertion order and accepts
	/// duplicates. Enumeration is ArrayList's own, since no member here replaces GetEnumerator.
	/// Nothing checks for repeated names or titles, so their uniqueness depends only on the
	/// literals in the constructor. A foreach over the list must declare typeFCField as its loop
	/// type to get entries back unboxed.
	/// </summary>
	public class FullConfiguration_FieldList : ArrayList, IEnumerable
	{
		private QSRC.typeCO_LINE m_currentline;

		/// <summary>
		/// A value type, so each assignment, each Add and each cast out of the list copies all four
		/// members. Altering a copy taken from the list leaves the stored entry as it was until the
		/// copy is assigned back. The strings are kept exactly as written, with no trimming, case
		/// folding or checking of the fieldtype text.
		/// </summary>
		public struct typeFCField
		{
			public string fieldname;    //Field name
			public string fieldtitle;   //Report table title
			public bool bSelected;      //Include field in report table
			public string fieldtype;    //VARCHAR(n) for text, NUMBER for numeric
		};

		/// <summary>
		/// Takes no input and always performs the same sequence of Add calls, so each new instance
		/// holds identical entries in identical order, all selected. A caller wanting a different
		/// set or different titles has to remove or replace entries after construction. Because the
		/// items are boxed copies, that means replacing a whole struct at a given index.
		/// </summary>
		public FullConfiguration_FieldList()
		{
			// Declared without an initializer, so C# definite assignment requires all four members
			// to be set before the struct is first passed to Add; the assignments before the first
			// Add meet that rule. A member added to typeFCField later has to be assigned before
			// that first Add too, or the constructor stops compiling.
			typeFCField fcfield;
			// Assigned once and never again, so this true is carried into every entry through the
			// reused struct. Changing this value alters the selection default for the whole list
			// at once. No entry can start unselected without its own assignment before its Add.
			fcfield.bSelected = true;
			
			// Each block overwrites name, title and type and then adds. Because Add stores a copy,
			// the next block's overwrites do not reach entries already stored. A block that
			// omitted one assignment would still compile and silently inherit the previous block's
			// value, so every new block needs all three lines.
			fcfield.fieldname = "Quote";
			fcfield.fieldtitle = "Quote";
			// Every entry here uses this same text type, including fields named for quantities,
			// dates and prices, so their values are carried as strings. The NUMBER form named in
			// the struct's comment occurs in no entry.
			fcfield.fieldtype = "VARCHAR(255)";
			// Add appends and returns the new index, which is ignored here. This first call puts
			// Quote at index 0, Quote Rev then lands at 1 and Item at 2. Each entry's index
			// therefore equals the number of Add calls before it, and inserting a block anywhere
			// shifts every later index by one.
			Add(fcfield);
			
			fcfield.fieldname = "Quote Rev";
			// Titles are literals, not computed from names. Here the space becomes an underscore,
			// "Quote Rev" to "Quote_Rev", but renaming the fieldname leaves the title untouched,
			// so the two strings drift apart unless both are edited.
			fcfield.fieldtitle = "Quote_Rev";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Item";
			fcfield.fieldtitle = "Item";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Required Date";
			// The date is still plain text: this list applies no date type, parsing or format
			// check, and the title only replaces the space with an underscore.
			fcfield.fieldtitle = "Required_Date";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Revision no.";
			// The title drops the trailing period and capitalises the abbreviation, turning
			// "Revision no." into "Revision_No". Serial no. and PID no. below do the same, so a
			// title cannot be rebuilt from its name by swapping spaces for underscores alone.
			fcfield.fieldtitle = "Revision_No";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Qty is text like every field here, so ordering these values as stored strings puts
			// "10" before "9". The same holds for Booster Qty, Switch Qty and the Quantity fields
			// further on.
			fcfield.fieldname = "Qty";
			fcfield.fieldtitle = "Qty";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Tag";
			fcfield.fieldtitle = "Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Serial no.";
			fcfield.fieldtitle = "Serial_No";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Service";
			fcfield.fieldtitle = "Service";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "PID no.";
			fcfield.fieldtitle = "PID_No";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Fluid Type";
			fcfield.fieldtitle = "Fluid_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Fluid Name";
			fcfield.fieldtitle = "Fluid_Name";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "ITP";
			fcfield.fieldtitle = "ITP";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);
	
			
			fcfield.fieldname = "PED";
			fcfield.fieldtitle = "PED";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Fluid Group";
			fcfield.fieldtitle = "Fluid_Group";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "PED Result";
			fcfield.fieldtitle = "PED_Result";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

	
			fcfield.fieldname = "Classification";
			fcfield.fieldtitle = "Classification";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "HPGSA";
			fcfield.fieldtitle = "HPGSA";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);				
		

			fcfield.fieldname = "Gas Attribute";
			fcfield.fieldtitle = "Gas_Attribute";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Grade";
			fcfield.fieldtitle = "Grade";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "HPGSA Result";
			fcfield.fieldtitle = "HPGSA_Result";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

		
			// Shortened title: "Pipe Size Schedule" becomes "Pipe_Size_Sched". Such abbreviations
			// recur below, for example in Cage Guide Material and in the Body, Trim and Packing
			// prices. Code that matches titles to names therefore needs the stored pair, not a
			// rule.
			fcfield.fieldname = "Pipe Size Schedule";
			fcfield.fieldtitle = "Pipe_Size_Sched";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Pipe Class";
			fcfield.fieldtitle = "Pipe_Class";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Design Pressure";
			fcfield.fieldtitle = "Design_Pressure";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Design Temp";
			fcfield.fieldtitle = "Design_Temp";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Body Type";
			fcfield.fieldtitle = "Body_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Body Size";
			fcfield.fieldtitle = "Body_Size";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Model Number";
			fcfield.fieldtitle = "Model_Number";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Body Material";
			fcfield.fieldtitle = "Body_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Valve Rating";
			fcfield.fieldtitle = "Valve_Rating";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "End Connection";
			fcfield.fieldtitle = "End_Connection";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

	
			fcfield.fieldname = "Bonnet Type";
			fcfield.fieldtitle = "Bonnet_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Packing Class";
			fcfield.fieldtitle = "Packing_Class";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Endurance";
			fcfield.fieldtitle = "Endurance";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Packing";
			fcfield.fieldtitle = "Packing";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Bellows Material";
			fcfield.fieldtitle = "Bellows_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Bonnet Material";
			fcfield.fieldtitle = "Bonnet_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Bonnet Flange";
			fcfield.fieldtitle = "Bonnet_Flange";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Extension Matl";
			fcfield.fieldtitle = "Extension_Matl";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Extension Studs";
			fcfield.fieldtitle = "Extension_Studs";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Extension Nuts";
			fcfield.fieldtitle = "Extension_Nuts";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Extension Plug";
			fcfield.fieldtitle = "Extension_Plug";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Flange Screw";
			fcfield.fieldtitle = "Flange_Screw";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "End Flange";
			fcfield.fieldtitle = "End_Flange";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Pin Shaft Gasket";
			fcfield.fieldtitle = "Pin_Shaft_Gasket";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Bonnet Screw";
			fcfield.fieldtitle = "Bonnet_Screw";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Flat Washer";
			fcfield.fieldtitle = "Flat_Washer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Packing Follower";
			fcfield.fieldtitle = "Packing_Follower";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Packing Flange";
			fcfield.fieldtitle = "Packing_Flange";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Flange Studs";
			fcfield.fieldtitle = "Flange_Studs";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Flange Nuts";
			fcfield.fieldtitle = "Flange_Nuts";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Spacer";
			fcfield.fieldtitle = "Spacer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// The hyphen in "O-ring" becomes an underscore, giving "O_ring". "Retaining ring"
			// below keeps its lower-case word in its title, because titles repeat each name's
			// letter case unless written otherwise.
			fcfield.fieldname = "O-ring";
			fcfield.fieldtitle = "O_ring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Ring Washer";
			fcfield.fieldtitle = "Ring_Washer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Retaining ring";
			fcfield.fieldtitle = "Retaining_ring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Spacer Tube";
			fcfield.fieldtitle = "Spacer_Tube";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Safety Pin";
			fcfield.fieldtitle = "Safety_Pin";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Disk Spring";
			fcfield.fieldtitle = "Disk_Spring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Wiper Spring";
			fcfield.fieldtitle = "Wiper_Spring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			// The title shortens Material to Matl, turning "Cage Guide Material" into
			// "Cage_Guide_Matl"; Stem, Plug and Seat Ring Material follow suit. Body Material,
			// Bonnet Material and others above keep the full word.
			fcfield.fieldname = "Cage Guide Material";
			fcfield.fieldtitle = "Cage_Guide_Matl";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Stem Material";
			fcfield.fieldtitle = "Stem_Matl";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Plug Type";
			fcfield.fieldtitle = "Plug_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Plug Material";
			fcfield.fieldtitle = "Plug_Matl";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Seat Ring Type";
			fcfield.fieldtitle = "Seat_Ring_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Seat Ring Material";
			fcfield.fieldtitle = "Seat_Ring_Matl";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Characteristic";
			fcfield.fieldtitle = "Characteristic";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Leakage Class";
			fcfield.fieldtitle = "Leakage_Class";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Flow Action";
			fcfield.fieldtitle = "Flow_Action";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Rated Adj Cv";
			fcfield.fieldtitle = "Rated_Adj_Cv";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Stack";
			fcfield.fieldtitle = "Stack";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Pin";
			fcfield.fieldtitle = "Pin";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Seat Ring Gasket";
			fcfield.fieldtitle = "Seat_Ring_Gasket";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Flat Conical Spring";
			fcfield.fieldtitle = "Flat_Conical_Spring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Seal Retainer";
			fcfield.fieldtitle = "Seal_Retainer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Metal Seal";
			fcfield.fieldtitle = "Metal_Seal";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Balance Seal";
			fcfield.fieldtitle = "Balance_Seal";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Seat Support Ring";
			fcfield.fieldtitle = "Seat_Support_Ring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Metal Seat Gasket";
			fcfield.fieldtitle = "Metal_Seat_Gasket";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Backup Ring";
			fcfield.fieldtitle = "Backup_Ring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Radial Seal";
			fcfield.fieldtitle = "Radial_Seal";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Wave Spring";
			fcfield.fieldtitle = "Wave_Spring";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Retainer Screw";
			fcfield.fieldtitle = "Retainer_Screw";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Retainer Washer";
			fcfield.fieldtitle = "Retainer_Washer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Pin Shaft";
			fcfield.fieldtitle = "Pin_Shaft";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Noise Trim";
			fcfield.fieldtitle = "Noise_Trim";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Stem Seal";
			fcfield.fieldtitle = "Stem_Seal";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Bearing Retainer";
			fcfield.fieldtitle = "Bearing_Retainer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Seat Seal";
			fcfield.fieldtitle = "Seat_Seal";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Actuator Type";
			fcfield.fieldtitle = "Actuator_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Actuator Model";
			fcfield.fieldtitle = "Actuator_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Actuator Size";
			fcfield.fieldtitle = "Actuator_Size";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Shutoff DP";
			fcfield.fieldtitle = "Shutoff_DP";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Shutoff";
			fcfield.fieldtitle = "Shutoff";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Bench Range";
			fcfield.fieldtitle = "Bench_Range";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Air Action";
			fcfield.fieldtitle = "Air_Action";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Fail Position";
			fcfield.fieldtitle = "Fail_Position";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Hand Wheel";
			fcfield.fieldtitle = "Hand_Wheel";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Input Supply";
			fcfield.fieldtitle = "Input_Supply";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Air Supply";
			fcfield.fieldtitle = "Air_Supply";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Mounting Position";
			fcfield.fieldtitle = "Mounting_Position";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Max Avail Air Supply";
			fcfield.fieldtitle = "Max_Avail_Air_Supply";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Yoke Material";
			fcfield.fieldtitle = "Yoke_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Entries about one part are not always adjacent. Volume Tank Size and Volume Tank
			// Material sit here, while Volume Tank Price comes near the end. The positioner and
			// transducer manufacturers are also added long after their groups, so grouping by
			// position alone splits them.
			fcfield.fieldname = "Volume Tank Size";
			fcfield.fieldtitle = "Volume_Tank_Size";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Volume Tank Material";
			fcfield.fieldtitle = "Volume_Tank_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Nine positioner entries run in sequence from Positioner Type to Positioner Approval
			// Description. Positioner Price and Positioner Airset Price are added among the price
			// entries further on.
			fcfield.fieldname = "Positioner Type";
			fcfield.fieldtitle = "Positioner_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Tag";
			fcfield.fieldtitle = "Positioner_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Model";
			fcfield.fieldtitle = "Positioner_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Input";
			fcfield.fieldtitle = "Positioner_Input";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Action";
			fcfield.fieldtitle = "Positioner_Action";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Cam";
			fcfield.fieldtitle = "Positioner_Cam";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Agency";
			fcfield.fieldtitle = "Positioner_Agency";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Unlike its neighbours, this name has no space, and its title matches it exactly. No
			// entry is named "Positioner Approval", so a search by that spaced form finds nothing.
			// Transducer, Switch and Solenoid Approval below do use the spaced form.
			fcfield.fieldname = "PositionerApproval";
			fcfield.fieldtitle = "PositionerApproval";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Approval Description";
			fcfield.fieldtitle = "Positioner_Approval_Description";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Gauges";
			fcfield.fieldtitle = "Gauges";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Airset";
			fcfield.fieldtitle = "Airset";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Ten transducer entries follow in sequence, from Transducer Model to Transducer
			// Approval Description. This group opens with Model, while the positioner group opens
			// with Type.
			fcfield.fieldname = "Transducer Model";
			fcfield.fieldtitle = "Transducer_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Tag";
			fcfield.fieldtitle = "Transducer_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Input";
			fcfield.fieldtitle = "Transducer_Input";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Output";
			fcfield.fieldtitle = "Transducer_Output";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Action";
			fcfield.fieldtitle = "Transducer_Action";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Airset";
			fcfield.fieldtitle = "Transducer_Airset";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Mounting";
			fcfield.fieldtitle = "Transducer_Mounting";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Agency";
			fcfield.fieldtitle = "Transducer_Agency";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Approval";
			fcfield.fieldtitle = "Transducer_Approval";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Approval Description";
			fcfield.fieldtitle = "Transducer_Approval_Description";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Booster Manufacturer";
			fcfield.fieldtitle = "Booster_Manufacturer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Booster Model";
			fcfield.fieldtitle = "Booster_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Booster Qty";
			fcfield.fieldtitle = "Booster_Qty";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Six switch entries follow the three booster entries, and each group opens with
			// Manufacturer. Both quantity fields use the short Qty, whereas the airset and
			// transfer lockup groups spell out Quantity, so a search for one spelling misses the
			// other.
			fcfield.fieldname = "Switch Manufacturer";
			fcfield.fieldtitle = "Switch_Manufacturer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Switch Model";
			fcfield.fieldtitle = "Switch_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Switch Qty";
			fcfield.fieldtitle = "Switch_Qty";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Switch Agency";
			fcfield.fieldtitle = "Switch_Agency";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Switch Approval";
			fcfield.fieldtitle = "Switch_Approval";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Switch Approval Description";
			fcfield.fieldtitle = "Switch_Approval_Description";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory Piping";
			fcfield.fieldtitle = "Accessory_Piping";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Solenoid";
			fcfield.fieldtitle = "Solenoid";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Solenoid Tag";
			fcfield.fieldtitle = "Solenoid_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Solenoid Agency";
			fcfield.fieldtitle = "Solenoid_Agency";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Solenoid Approval";
			fcfield.fieldtitle = "Solenoid_Approval";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Solenoid Approval Description";
			fcfield.fieldtitle = "Solenoid_Approval_Description";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Additional Airset Model";
			fcfield.fieldtitle = "Additional_Airset_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Additional Airset Gauges";
			fcfield.fieldtitle = "Additional_Airset_Gauges";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Additional Airset Gauge Material";
			fcfield.fieldtitle = "Additional_Airset_Gauge_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Additional Airset Quantity";
			fcfield.fieldtitle = "Additional_Airset_Quantity";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Manufacturer";
			fcfield.fieldtitle = "Transfer_Lockup_Manufacturer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Three numbered groups of four entries follow: Type, Model, Body Material and
			// Quantity, in that order, with the digit inside both name and title. Transfer Lockup
			// Valve2 Model therefore sits four entries after Transfer Lockup Valve1 Model. A
			// fourth valve would need four more blocks after Valve3 Quantity.
			fcfield.fieldname = "Transfer Lockup Valve1 Type";
			fcfield.fieldtitle = "Transfer_Lockup_Valve1_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve1 Model";
			fcfield.fieldtitle = "Transfer_Lockup_Valve1_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve1 Body Material";
			fcfield.fieldtitle = "Transfer_Lockup_Valve1_Body_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve1 Quantity";
			fcfield.fieldtitle = "Transfer_Lockup_Valve1_Quantity";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve2 Type";
			fcfield.fieldtitle = "Transfer_Lockup_Valve2_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve2 Model";
			fcfield.fieldtitle = "Transfer_Lockup_Valve2_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve2 Body Material";
			fcfield.fieldtitle = "Transfer_Lockup_Valve2_Body_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve2 Quantity";
			fcfield.fieldtitle = "Transfer_Lockup_Valve2_Quantity";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve3 Type";
			fcfield.fieldtitle = "Transfer_Lockup_Valve3_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve3 Model";
			fcfield.fieldtitle = "Transfer_Lockup_Valve3_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve3 Body Material";
			fcfield.fieldtitle = "Transfer_Lockup_Valve3_Body_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Lockup Valve3 Quantity";
			fcfield.fieldtitle = "Transfer_Lockup_Valve3_Quantity";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Six numbered Model and Tag pairs follow, two entries per number. Each AccessoryN Tag
			// directly follows its Model, so Accessory3 Model is four entries after Accessory1
			// Model.
			fcfield.fieldname = "Accessory1 Model";
			fcfield.fieldtitle = "Accessory1_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory1 Tag";
			fcfield.fieldtitle = "Accessory1_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Accessory2 Model";
			fcfield.fieldtitle = "Accessory2_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory2 Tag";
			fcfield.fieldtitle = "Accessory2_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory3 Model";
			fcfield.fieldtitle = "Accessory3_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory3 Tag";
			fcfield.fieldtitle = "Accessory3_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory4 Model";
			fcfield.fieldtitle = "Accessory4_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory4 Tag";
			fcfield.fieldtitle = "Accessory4_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory5 Model";
			fcfield.fieldtitle = "Accessory5_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory5 Tag";
			fcfield.fieldtitle = "Accessory5_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory6 Model";
			fcfield.fieldtitle = "Accessory6_Model";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Accessory6 Tag";
			fcfield.fieldtitle = "Accessory6_Tag";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Factory Notes";
			fcfield.fieldtitle = "Factory_Notes";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Valve Description";
			fcfield.fieldtitle = "Valve_Description";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// The title drops words from the name: "Body S/A Price" becomes "Body_Price", and Trim
			// Package Price and Packing Package Price become Trim_Price and Packing_Price. These
			// titles no longer contain the full text of their names.
			fcfield.fieldname = "Body S/A Price";
			fcfield.fieldtitle = "Body_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Bolting Price";
			fcfield.fieldtitle = "Bolting_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Trim Package Price";
			fcfield.fieldtitle = "Trim_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Packing Package Price";
			fcfield.fieldtitle = "Packing_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Actuator Price";
			fcfield.fieldtitle = "Actuator_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Price";
			fcfield.fieldtitle = "Positioner_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Price";
			fcfield.fieldtitle = "Transducer_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Airset Price";
			fcfield.fieldtitle = "Airset_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Airset Gauge";
			fcfield.fieldtitle = "Airset_Gauge";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Solenoid Price";
			fcfield.fieldtitle = "Solenoid_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// The slash becomes an underscore and the lower-case "price" is kept, giving
			// "Technical_Factory_Note_price". Titles are not case-normalised, so a case-sensitive
			// lookup needs the exact spelling.
			fcfield.fieldname = "Technical/Factory Note price";
			fcfield.fieldtitle = "Technical_Factory_Note_price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Bonnet Price";
			fcfield.fieldtitle = "Bonnet_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Booster Price";
			fcfield.fieldtitle = "Booster_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Switch Price";
			fcfield.fieldtitle = "Switch_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transfer Value Price";
			fcfield.fieldtitle = "Transfer_Value_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Reducers Price";
			fcfield.fieldtitle = "Reducers_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Tubing Price";
			fcfield.fieldtitle = "Tubing_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Restrictor Price";
			fcfield.fieldtitle = "Restrictor_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Base Final Price";
			fcfield.fieldtitle = "Base_Final_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Primary Inst Price";
			fcfield.fieldtitle = "Primary_Inst_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Torque Tube Price here and Torque Tube near the end are different names. ArrayList
			// would keep an exact duplicate just as readily, without error, so a new entry needs a
			// manual check against every existing name.
			fcfield.fieldname = "Torque Tube Price";
			fcfield.fieldtitle = "Torque_Tube_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Drain Conn Price";
			fcfield.fieldtitle = "Drain_Conn_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Vent Conn Price";
			fcfield.fieldtitle = "Vent_Conn_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "QualityPlans Price";
			fcfield.fieldtitle = "QualityPlans_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "UserAccessories Price";
			fcfield.fieldtitle = "UserAccessories_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Five numbered adder prices follow in sequence, Adder1 through Adder5. The digit is
			// kept in each title, so Adder3_Price is two entries after Adder1_Price.
			fcfield.fieldname = "Adder1 Price";
			fcfield.fieldtitle = "Adder1_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Adder2 Price";
			fcfield.fieldtitle = "Adder2_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Adder3 Price";
			fcfield.fieldtitle = "Adder3_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Adder4 Price";
			fcfield.fieldtitle = "Adder4_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Adder5 Price";
			fcfield.fieldtitle = "Adder5_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// The list only names these columns. No relation between Total List Price, Discount
			// Percentage, Discount Amount and the final prices is stored or computed here, and all
			// of them remain text.
			fcfield.fieldname = "Total List Price";
			fcfield.fieldtitle = "Total_List_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Discount Percentage";
			fcfield.fieldtitle = "Discount_Percentage";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Discount Amount";
			fcfield.fieldtitle = "Discount_Amount";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Final Unit Price";
			fcfield.fieldtitle = "Final_Unit_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Final Extended Price";
			fcfield.fieldtitle = "Final_Extended_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


//Mag
			fcfield.fieldname = "Level Type";
			// The entries after the existing marker are appended to the same list with no
			// separator entry. These fields can be told apart from the earlier ones only by name
			// or by index.
			fcfield.fieldtitle = "Level_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Selected Construction";
			fcfield.fieldtitle = "Selected_Construction";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Connections";
			fcfield.fieldtitle = "Connections";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// The title lowers the case of the last word, turning "Mech chamber Material" into
			// "Mech_chamber_material". Displacer Material and Auxilary Connection below do the
			// same, so a title built from the name with matching case would not equal the stored
			// one.
			fcfield.fieldname = "Mech chamber Material";
			fcfield.fieldtitle = "Mech_chamber_material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Displacer Chamber material";
			fcfield.fieldtitle = "Displacer_Chamber_material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Torque Tube Housing";
			fcfield.fieldtitle = "Torque_Tube_Housing";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Torque Tube Material";
			fcfield.fieldtitle = "Torque_Tube_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Torque Arm";
			fcfield.fieldtitle = "Torque_Arm";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Knife Edge";
			fcfield.fieldtitle = "Knife_Edge";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Displacer Material";
			fcfield.fieldtitle = "Displacer_material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Displacer hanger";
			fcfield.fieldtitle = "Displacer_hanger";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Gaskets";
			fcfield.fieldtitle = "Gaskets";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Studs";
			fcfield.fieldtitle = "Studs";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Nuts";
			fcfield.fieldtitle = "Nuts";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Torque Tube";
			fcfield.fieldtitle = "Torque_Tube";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Auxilary Connection";
			fcfield.fieldtitle = "Auxilary_connection";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Primary Instrument";
			fcfield.fieldtitle = "Primary_Instrument";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Range";
			fcfield.fieldtitle = "Range";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Hanger Extension";
			fcfield.fieldtitle = "Hanger_Extension";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// Volume Tank Price sits far from Volume Tank Size and Volume Tank Material. The five
			// airset prices that follow are separate entries from the earlier Airset Price, each
			// with its own title.
			fcfield.fieldname = "Volume Tank Price";
			fcfield.fieldtitle = "Volume_Tank_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Positioner Airset Price";
			fcfield.fieldtitle = "Positioner_Airset_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Transducer Airset Price";
			fcfield.fieldtitle = "Transducer_Airset_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			fcfield.fieldname = "Solenoid Airset Price";
			fcfield.fieldtitle = "Solenoid_Airset_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			
			fcfield.fieldname = "Booster Airset Price";
			fcfield.fieldtitle = "Booster_Airset_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);



			fcfield.fieldname = "Transfer Valve Airset Price";
			fcfield.fieldtitle = "Transfer_Valve_Airset_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Outlet Reducer Price";
			fcfield.fieldtitle = "Outlet_Reducer_Price";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Body Gasket Material";
			fcfield.fieldtitle = "Body_Gasket_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Trim Size";
			fcfield.fieldtitle = "Trim_Size";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Cage Retainer Material";
			fcfield.fieldtitle = "Cage_Retainer_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			// The positioner and transducer manufacturer entries are added here, long after their
			// groups. Their indices are therefore far higher than those of Positioner Type or
			// Transducer Model.
			fcfield.fieldname = "Positioner Manufacturer";
			fcfield.fieldtitle = "Positioner_Manufacturer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Transducer Manufacturer";
			fcfield.fieldtitle = "Transducer_Manufacturer";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Trim Travel";
			fcfield.fieldtitle = "Trim_Travel";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Body Studs";
			fcfield.fieldtitle = "Body_Studs";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Body Nuts";
			fcfield.fieldtitle = "Body_Nuts";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Limit Stop Open";
			fcfield.fieldtitle = "Limit_Stop_Open";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Limit Stop Closed";
			fcfield.fieldtitle = "Limit_Stop_Closed";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			// Paint Procedure and the four Paint Color entries are consecutive. "HandWheel" keeps
			// its inner capital in both name and title, while the earlier "Hand Wheel" has the
			// title "Hand_Wheel", so the two spellings differ.
			fcfield.fieldname = "Paint Procedure";
			fcfield.fieldtitle = "Paint_Procedure";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Paint Color Body";
			fcfield.fieldtitle = "Paint_Color_Body";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Paint Color Actuator Yoke";
			fcfield.fieldtitle = "Paint_Color_Actuator_Yoke";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Paint Color Actuator Case";
			fcfield.fieldtitle = "Paint_Color_Actuator_Case";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Paint Color Actuator HandWheel";
			fcfield.fieldtitle = "Paint_Color_Actuator_HandWheel";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Tubing Material";
			fcfield.fieldtitle = "Tubing_Material";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Tubing Size Min";
			fcfield.fieldtitle = "Tubing_Size_Min";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Fitting Type";
			fcfield.fieldtitle = "Fitting_Type";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Ambient Temp Min";
			fcfield.fieldtitle = "Ambient_Temp_Min";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "Ambient Temp Max";
			fcfield.fieldtitle = "Ambient_Temp_Max";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			// Lower-case names start here, and each title keeps the name's case, as in "valve size
			// UM" to "valve_size_UM". Lookups by name must match this spelling exactly.
			fcfield.fieldname = "valve size UM";
			fcfield.fieldtitle = "valve_size_UM";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);


			// From here to actuator paint system, each title equals its name with the spaces kept.
			// These are the only titles in the list that contain spaces; every earlier title joins
			// words with underscores or with nothing.
			fcfield.fieldname = "min design temp";
			fcfield.fieldtitle = "min design temp";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "rating standard";
			fcfield.fieldtitle = "rating standard";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "lube hole";
			fcfield.fieldtitle = "lube hole";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "lube grease";
			fcfield.fieldtitle = "lube grease";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "valve body installation";
			fcfield.fieldtitle = "valve body installation";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "actuator installation";
			fcfield.fieldtitle = "actuator installation";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "positioner elec conn";
			fcfield.fieldtitle = "positioner elec conn";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "transducer elec conn";
			fcfield.fieldtitle = "transducer elec conn";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			// The switch numbers are written into the text as "sw 1" and "sw 2", so a third switch
			// would need a further entry; nothing here generates numbered fields.
			fcfield.fieldname = "position switch sw 1 sensor";
			fcfield.fieldtitle = "position switch sw 1 sensor";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "position switch sw 2 sensor";
			fcfield.fieldtitle = "position switch sw 2 sensor";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "solenoid voltage";
			fcfield.fieldtitle = "solenoid voltage";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "solenoid elec conn";
			fcfield.fieldtitle = "solenoid elec conn";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "actuator paint system";
			fcfield.fieldtitle = "actuator paint system";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			// The last two entries return to underscore titles. As the final Adds they take the
			// highest indices, so appending new entries after them keeps every existing index,
			// while inserting a block anywhere above shifts all later entries.
			fcfield.fieldname = "sap order number";
			fcfield.fieldtitle = "sap_order_number";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);

			fcfield.fieldname = "sap line number";
			fcfield.fieldtitle = "sap_line_number";
			fcfield.fieldtype = "VARCHAR(255)";
			Add(fcfield);
		}
	}
}
