/*
 * Builds the list of special or custom options for one kind of product: control valves (the Cv
 * list) or level instruments (the Lv list). Each method empties m_ExceptionArray and walks a fixed
 * series of component groups. For each group it writes an order number and a component title into
 * one shared typeException value. It then calls CheckCustom once per option, passing two dotted
 * path strings, a display label and that value by reference. Any exception is handled according to
 * iAppMode: it goes to the interactive handler, or it is logged and the process exits with code 7.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;



using System.Drawing;
using System.Text.RegularExpressions;


namespace LorraRex
{
	public partial class QSRC : System.ComponentModel.Component
	{
		/// <summary>
		/// Fills m_ExceptionArray for the valve product line. Components are numbered 0 through 15
		/// in the order they appear here, from fluid medium through the additional airset. Only one
		/// group is active at a time, because the component fields live in the single Table
		/// variable. Every CheckCustom call sees whatever order and title were assigned most
		/// recently above it. Moving a call across a group boundary therefore changes which
		/// component it is reported under, even though its arguments stay the same.
		/// </summary>
		private void LoadCvExceptions()
        {
            // The whole sequence sits in one try block. A throw from any CheckCustom call skips
            // every call after it, so the remaining groups are not examined in that run.
            try
            {
				// The list is emptied before each run. Calling this method twice, or calling it
				// after LoadLvExceptions, does not keep the earlier contents.
				m_ExceptionArray.Clear();
				// One value is reused for every option rather than a new one per call. Its
				// component fields act as the current group header for the calls that follow.
				typeException Table;
				// default() yields a zeroed value. The fields are assigned on the local directly
				// afterwards, so typeException has to be a value type for these assignments to
				// work.
				Table = default(typeException);
                // The order counter starts at 0 and is raised by one for each new group. Its final
                // value here is 15 at the Additional Airset group.
                Table.nComponentOrder = 0;
                Table.szComponent = "Fluid Medium";

                // Arguments are the flag path, the path of the value being described, the
                // human-readable label, and the shared Table by reference. Because Table is passed
                // by ref, any field CheckCustom changes stays visible to the calls after it.
                CheckCustom("Parameters.Specials.bcustomfluid", "Parameters.Sizing.ServiceData.ServiceConditions.sFluidType", "Fluid Type", ref Table);
                // Fluid type and fluid name both depend on the same bcustomfluid path. One flag
                // path can govern several value paths.
                CheckCustom("Parameters.Specials.bcustomfluid", "Parameters.Sizing.ServiceData.ServiceConditions.sFluidName", "Fluid Name", ref Table);
                // Switching groups only overwrites these two fields. Any other field CheckCustom
                // may have set on Table is carried forward unchanged into the next call.
                Table.nComponentOrder = 1;
                Table.szComponent = "Pipe Data";
                // All eight pipe entries, inlet and outlet size, schedule, OD and wall, share the
                // single bPipeData path. Each is still checked and labelled separately.
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.fInletSize", "Pipe Inlet Size", ref Table);
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.sInletSchedule", "Pipe Inlet Schedule", ref Table);
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.fInletOD", "Pipe Inlet OD", ref Table);
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.fInletWall", "Pipe Inlet Wall", ref Table);
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.fOutletSize", "Pipe Outlet Size", ref Table);
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.sOutletSchedule", "Pipe Outlet Schedule", ref Table);
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.fOutletOD", "Pipe Outlet OD", ref Table);
                CheckCustom("Parameters.Specials.bPipeData", "Parameters.Sizing.ServiceData.PipeData.fOutletWall", "Pipe Outlet Wall", ref Table);
                // Worked example: after these two assignments Table holds order 2 and "Valve End
                // Connections". The nine calls below, through End Connections, all receive that
                // pair.
                Table.nComponentOrder = 2;
                Table.szComponent = "Valve End Connections";
                // From here on, each end-connection attribute has its own flag path, unlike the
                // pipe data group, which shares one.
                CheckCustom("Parameters.Specials.bInletSize", "Parameters.Configuration.Valve.svfInletSize", "Inlet Size", ref Table);
                CheckCustom("Parameters.Specials.bInRating", "Parameters.Configuration.Valve.svsInletRating", "Inlet Rating", ref Table);
                CheckCustom("Parameters.Specials.bInSch", "Parameters.Configuration.Valve.svInletSchedule", "Inlet Schedule", ref Table);
                CheckCustom("Parameters.Specials.bInConFin", "Parameters.Configuration.Valve.svsInletContactFaceFinish", "Inlet Contact Finish", ref Table);
                CheckCustom("Parameters.Specials.bOutletSize", "Parameters.Configuration.Valve.svfOutletSize", "Outlet Size", ref Table);
                CheckCustom("Parameters.Specials.bOutRating", "Parameters.Configuration.Valve.svsOutletRating", "Outlet Rating", ref Table);
                CheckCustom("Parameters.Specials.bOutSch", "Parameters.Configuration.Valve.svOutletSchedule", "Outlet Schedule", ref Table);
                CheckCustom("Parameters.Specials.bOutConFin", "Parameters.Configuration.Valve.svsOutContactFaceFinish", "Outlet Contact Finish", ref Table);
                // The value path for End Connections comes from the ValveActuator selection branch
                // rather than from Configuration.Valve like the eight calls above it. It is still
                // grouped with them because it follows the same header.
                CheckCustom("Parameters.Specials.bEndConnection", "Parameters.Sizing.ValveActuator.ValveSelection.svsEndConnection", "End Connections", ref Table);
                // Group 3 covers the body. Its first call uses shorter path strings, "Special."
                // and "ValveSelection.", without the "Parameters." prefix that the other three
                // body entries carry.
                Table.nComponentOrder = 3;
                Table.szComponent = "Valve Body";
                CheckCustom("Special.bValveSize", "ValveSelection.svfValveSize", "Body Size", ref Table);
                CheckCustom("Parameters.Specials.bModelNum", "Parameters.Sizing.ValveActuator.ValveSelection.svsModelNum", "Model Number", ref Table);
                CheckCustom("Parameters.Specials.bBodyMaterial", "Parameters.Sizing.ValveActuator.ValveSelection.svsBodyMaterial", "Body Material", ref Table);
                CheckCustom("Parameters.Specials.bRating", "Parameters.Sizing.ValveActuator.ValveSelection.svsValveRating", "Body Rating", ref Table);
                // Group 4 is the bonnet. Its type comes from the ValveSelection branch and its
                // material from the Materials branch.
                Table.nComponentOrder = 4;
                Table.szComponent = "Valve Bonnet";
                CheckCustom("Parameters.Specials.bBonnetType", "Parameters.Sizing.ValveActuator.ValveSelection.svsBonnetType", "Bonnet Type", ref Table);
                CheckCustom("Parameters.Specials.bBonnetMaterial", "Parameters.Configuration.Materials.svsBonnet", "Bonnet Material", ref Table);
                // The Trim group mixes paths from three branches: ValveSelection,
                // ConstructionDetails and Materials. Its header is still the single "Trim" title.
                Table.nComponentOrder = 5;
                Table.szComponent = "Trim";
                CheckCustom("Parameters.Specials.bTrimType", "Parameters.Sizing.ValveActuator.ValveSelection.svsTrimType", "Trim Type", ref Table);
                CheckCustom("Parameters.Specials.bPlugType", "Parameters.Configuration.Valve.ConstructionDetails.svsPlugType", "Plug Type", ref Table);
                CheckCustom("Parameters.Specials.bLeakageClass", "Parameters.Sizing.ValveActuator.ValveSelection.svsLeakageClass", "Leakage Class", ref Table);
                CheckCustom("Parameters.Specials.bSeatRingType", "Parameters.Configuration.Valve.ConstructionDetails.svsSeatRingType", "Seat Ring Type", ref Table);
                // Rated Cv is listed under Trim and governed by the bSpecifyCv path.
                CheckCustom("Parameters.Specials.bSpecifyCv", "Parameters.Sizing.ValveActuator.ValveSelection.svfRatedCv", "Rated Cv", ref Table);
                CheckCustom("Parameters.Specials.bMatStem", "Parameters.Configuration.Materials.svsStemShaft", "Stem Material", ref Table);
                CheckCustom("Parameters.Specials.bMatPlug", "Parameters.Configuration.Materials.svsPlug", "Plug Material", ref Table);
                CheckCustom("Parameters.Specials.bMatSeatRing", "Parameters.Configuration.Materials.svsSeatRing", "Seat Ring Material", ref Table);
                // The Actuator group switches to flag paths under "Special.Actuator.", while the
                // value paths stay under Parameters.Sizing.ValveActuator.Actuator.
                Table.nComponentOrder = 6;
                Table.szComponent = "Actuator";
                // Each of the seven actuator entries has a distinct flag and value path. Labels
                // such as "Model" and "Size" are short because the component title supplies the
                // context.
                CheckCustom("Special.Actuator.bActuatorType", "Parameters.Sizing.ValveActuator.Actuator.svsType", "Actuator Type", ref Table);
                CheckCustom("Special.Actuator.bFailPosition", "Parameters.Sizing.ValveActuator.Actuator.svsFailPosition", "Fail Position", ref Table);
                CheckCustom("Special.Actuator.bAction", "Parameters.Sizing.ValveActuator.Actuator.svsAction", "Action", ref Table);
                CheckCustom("Special.Actuator.bModel", "Parameters.Sizing.ValveActuator.Actuator.svsModel", "Model", ref Table);
                CheckCustom("Special.Actuator.bSize", "Parameters.Sizing.ValveActuator.Actuator.svsSize", "Size", ref Table);
                CheckCustom("Special.Actuator.bSpringRange", "Parameters.Sizing.ValveActuator.Actuator.svsSpringRange", "Spring Range", ref Table);
                CheckCustom("Special.Actuator.bMountingPosition", "Parameters.Sizing.ValveActuator.Actuator.svsMounting", "Mounting Position", ref Table);
                // Group 7, Materials, is the longest valve group, with twenty entries. It covers
                // trim parts, packing parts and body bolting. The "Trim" and "Packing" prefixes in
                // the labels tell these apart inside the one component title.
                Table.nComponentOrder = 7;
                Table.szComponent = "Materials";
                CheckCustom("Parameters.Specials.bMatRetainer", "Parameters.Configuration.Materials.svsRetainer", "Trim Retainer/Cage", ref Table);
                CheckCustom("Parameters.Specials.bMatPin", "Parameters.Configuration.Materials.svsPin", "Trim Pin", ref Table);
                CheckCustom("Parameters.Specials.bMatSRGasket", "Parameters.Configuration.Materials.svsSeatRingGasket", "Trim Seat Ring Gasket", ref Table);
                CheckCustom("Parameters.Specials.bMatFlatCoSpring", "Parameters.Configuration.Materials.svsFlatConicalSpring", "Trim Flat Conical Spring", ref Table);
                CheckCustom("Parameters.Specials.bMatBushing", "Parameters.Configuration.Materials.svsBushing", "Trim Bushing", ref Table);
                // Construction Group reads its value from ConstructionDetails rather than the
                // Materials branch, yet sits in the Materials group.
                CheckCustom("Parameters.Specials.bMatGroup", "Parameters.Configuration.Valve.ConstructionDetails.svsMaterialGroup", "Construction Group", ref Table);
                // Packing reads from the ValveSelection branch; the packing hardware entries that
                // follow read from Materials.
                CheckCustom("Parameters.Specials.bPacking", "Parameters.Sizing.ValveActuator.ValveSelection.svsPacking", "Packing", ref Table);
                CheckCustom("Parameters.Specials.bMatPackBoxRW", "Parameters.Configuration.Materials.svsPackingBoxRingW", "Packing Box Ring Washer", ref Table);
                CheckCustom("Parameters.Specials.bMatRetainRing", "Parameters.Configuration.Materials.svsRetainingRing", "Packing Retaining Ring", ref Table);
                CheckCustom("Parameters.Specials.bMatPackFlange", "Parameters.Configuration.Materials.svsPackingFlange", "Packing Flange", ref Table);
                CheckCustom("Parameters.Specials.bMatPackFollow", "Parameters.Configuration.Materials.svsPackingFollower", "Packing Follower", ref Table);
                CheckCustom("Parameters.Specials.bMatPackNuts", "Parameters.Configuration.Materials.svsPackingFlangeNuts", "Packing Flange Nuts", ref Table);
                CheckCustom("Parameters.Specials.bMatPackStuds", "Parameters.Configuration.Materials.svsPackingFlangeStuds", "Packing Flange Studs", ref Table);
                CheckCustom("Parameters.Specials.bMatPackORing", "Parameters.Configuration.Materials.svsPackingORing", "Packing O Ring", ref Table);
                CheckCustom("Parameters.Specials.bMatPackSpacer", "Parameters.Configuration.Materials.svsPackingSpacer", "Packing Spacer", ref Table);
                CheckCustom("Parameters.Specials.bMatSpacerTube", "Parameters.Configuration.Materials.svsSpacerTube", "Packing Spacer Tube", ref Table);
                CheckCustom("Parameters.Specials.bMatSafetyPlug", "Parameters.Configuration.Materials.svsSafetyPlug", "Packing Safety Pin", ref Table);
                // The last three Materials entries cover body studs, nuts and gasket, each with
                // its own flag path.
                CheckCustom("Parameters.Specials.bMatBodyStuds", "Parameters.Configuration.Materials.svsBodyStuds", "Body Studs", ref Table);
                CheckCustom("Parameters.Specials.bMatBodyNuts", "Parameters.Configuration.Materials.svsBodyNuts", "Body Nuts", ref Table);
                CheckCustom("Parameters.Specials.bMatBodyGasket", "Parameters.Configuration.Materials.svsBodyGasket", "Body Gasket", ref Table);
                // Group 8 covers inlet and outlet reducers. The entries come in two runs of five:
                // inlet first, then outlet.
                Table.nComponentOrder = 8;
                Table.szComponent = "Reducers";
                // Value paths in this group use two different prefixes, "Reducers." and
                // "Reducer.". Each call passes exactly the string shown, and the strings are not
                // normalised here.
                CheckCustom("Special.Reducers.bInletType", "Reducers.svsInletType", "Inlet Type", ref Table);
                CheckCustom("Special.Reducers.bInletLargeEnd", "Reducer.svsInletLargeEnd", "Inlet Large Size", ref Table);
                CheckCustom("Special.Reducers.bInletSmallEnd", "Reducer.svsInletSmallEnd", "Inlet Small Size", ref Table);
                CheckCustom("Special.Reducers.bInletSchedule", "Reducers.svsInletPipeSchedule", "Inlet Pipe Schedule", ref Table);
                CheckCustom("Special.Reducers.bInletMaterial", "Reducers.svsInletMaterial", "Inlet Material", ref Table);
                CheckCustom("Special.Reducers.bOutletType", "Reducers.svsOutletType", "Outlet Type", ref Table);
                CheckCustom("Special.Reducers.bOutletLargeEnd", "Reducer.svsOutletLargeEnd", "Outlet Large Size", ref Table);
                CheckCustom("Special.Reducers.bOutletSmallEnd", "Reducer.svsOutletSmallEnd", "Outlet Small Size", ref Table);
                CheckCustom("Special.Reducers.bOutletSchedule", "Reducers.svsOutletPipeSchedule", "Outlet Pipe Schedule", ref Table);
                CheckCustom("Special.Reducers.bOutletMaterial", "Reducers.svsOutletMaterial", "Outlet Material", ref Table);
                // Group 9, Positioner, has twenty-six entries, the most of any group in this
                // method.
                Table.nComponentOrder = 9;
                Table.szComponent = "Positioner";
                // The first eleven positioner entries use fully qualified value paths under
                // Parameters.Configuration.Accessories. Several later ones use the short
                // "Positioner." prefix.
                CheckCustom("Special.Positioner.bType", "Parameters.Configuration.Accessories.Positioner.svsPositionerType", "Type", ref Table);
                CheckCustom("Special.Positioner.bMfg", "Parameters.Configuration.Accessories.Positioner.svsMfg", "Manufacturer", ref Table);
                CheckCustom("Special.Positioner.bModel", "Parameters.Configuration.Accessories.Positioner.svsModel", "Model", ref Table);
                CheckCustom("Special.Positioner.bInputSignal", "Parameters.Configuration.Accessories.Positioner.svsInputSignal", "Input Signal", ref Table);
                CheckCustom("Special.Positioner.bAction", "Parameters.Configuration.Accessories.Positioner.svsAction", "Action", ref Table);
                CheckCustom("Special.Positioner.bCamCharacter", "Parameters.Configuration.Accessories.Positioner.svsCamChar", "Cam Character", ref Table);
                CheckCustom("Special.Positioner.bAirConnection", "Parameters.Configuration.Accessories.Positioner.svsAirConn", "Air Connection", ref Table);
                CheckCustom("Special.Positioner.bElecConnection", "Parameters.Configuration.Accessories.Positioner.svsElecConn", "Electrical Connection", ref Table);
                CheckCustom("Special.Positioner.bRange", "Parameters.Configuration.Accessories.Positioner.svsRange", "Range", ref Table);
                CheckCustom("Special.Positioner.bAirset", "Parameters.Configuration.Accessories.Positioner.svsAirset", "Airset", ref Table);
                CheckCustom("Special.Positioner.bAirsetGauge", "Parameters.Configuration.Accessories.Positioner.svsAirsetGauge", "Airset Gauge", ref Table);
                // From Pneumatics onward, most value paths use the short "Positioner." form, while
                // the flag paths keep the "Special.Positioner." form.
                CheckCustom("Special.Positioner.bPneumatics", "Positioner.svsPneumatics", "Pneumatics", ref Table);
                CheckCustom("Special.Positioner.bPositionTransmit", "Positioner.svsPositionTransmit", "Position Transmit", ref Table);
                CheckCustom("Special.Positioner.bTropicalization", "Positioner.svsTropicalization", "Tropicalization", ref Table);
                CheckCustom("Special.Positioner.bRemoteMount", "Positioner.svsRemoteMount", "Remote Mount", ref Table);
                CheckCustom("Special.Positioner.bMountingKit", "Positioner.svsMountingKit", "Mounting Kit", ref Table);
                CheckCustom("Special.Positioner.bDiagnosticLevel", "Positioner.svsDiagLevel", "Diagnostic Level", ref Table);
                CheckCustom("Special.Positioner.bDoubleActing", "Positioner.svsDoubleActing", "Double Acting", ref Table);
                CheckCustom("Special.Positioner.bOffShoreService", "Positioner.svsOffShoreService", "Off-Shore Service", ref Table);
                CheckCustom("Special.Positioner.bOptionBoard", "Positioner.svsOptionBoard", "Option Board", ref Table);
                // Splitter Block is governed by a Parameters.Specials flag path, unlike its
                // neighbours in this group, which use Special.Positioner flags.
                CheckCustom("Parameters.Specials.bPositioner", "Positioner.svsSplitterBlock", "Splitter Block", ref Table);
                CheckCustom("Special.Positioner.bLightningProtection", "Positioner.svsLightningProtection", "Lightning Protection", ref Table);
                // The agency and approval entries use the long value paths again, as in the first
                // part of the group.
                CheckCustom("Special.Positioner.bAgency", "Parameters.Configuration.Accessories.Positioner.svsAgency", "Agency", ref Table);
                CheckCustom("Special.Positioner.bApproval", "Parameters.Configuration.Accessories.Positioner.svsApproval", "Approval", ref Table);
                CheckCustom("Special.Positioner.bApprovalDesc", "Parameters.Configuration.Accessories.Positioner.svsApprovalDesc", "Approval Description", ref Table);
                CheckCustom("Special.Positioner.bApprovalNote", "Parameters.Configuration.Accessories.Positioner.svsApprovalNote", "Approval Note", ref Table);
                CheckCustom("Special.Positioner.bEnclosureRating", "Positioner.svsEnclosureRating", "Enclosure Rating", ref Table);
                // Groups 10 through 13 are Transducer, Solenoid, Switch and Booster. They all pair
                // "Special.<Group>.bX" flag paths with "<Group>.svsX" value paths.
                Table.nComponentOrder = 10;
                Table.szComponent = "Transducer";
                // Transducer has sixteen entries, from manufacturer through enclosure rating.
                // Labels repeat those of other groups, so only the component title distinguishes
                // them.
                CheckCustom("Special.Transducer.bMfg", "Transducer.svsMfg", "Manufacturer", ref Table);
                CheckCustom("Special.Transducer.bModel", "Transducer.svsModel", "Model", ref Table);
                CheckCustom("Special.Transducer.bAction", "Transducer.svsAction", "Action", ref Table);
                CheckCustom("Special.Transducer.bAirConnection", "Transducer.svsAirConnection", "Air Connection", ref Table);
                CheckCustom("Special.Transducer.bElecConnection", "Transducer.svsElecConnection", "Electrical Connection", ref Table);
                CheckCustom("Special.Transducer.bMount", "Transducer.svsMount", "Mount", ref Table);
                CheckCustom("Special.Transducer.bInputSignal", "Transducer.svsInputSignal", "Input Signal", ref Table);
                CheckCustom("Special.Transducer.bOutputSignal", "Transducer.svsOutputSignal", "Output Signal", ref Table);
                CheckCustom("Special.Transducer.bRange", "Transducer.svsRange", "Range", ref Table);
                CheckCustom("Special.Transducer.bAirset", "Transducer.svsAirset", "Airset", ref Table);
                CheckCustom("Special.Transducer.bAirsetGauge", "Transducer.svsAirsetGauge", "Airset Gauge", ref Table);
                CheckCustom("Special.Transducer.bAgency", "Transducer.svsAgency", "Agency", ref Table);
                CheckCustom("Special.Transducer.bApproval", "Transducer.svsApproval", "Approval", ref Table);
                CheckCustom("Special.Transducer.bApprovalDesc", "Transducer.svsApprovalDesc", "Approval Description", ref Table);
                CheckCustom("Special.Transducer.bApprovalNote", "Transducer.svsApprovalNote", "Approval Note", ref Table);
                CheckCustom("Special.Transducer.bEnclosureRating", "Transducer.svsEnclosureRating", "Enclosure Rating", ref Table);
                // Solenoid entries include its own valve size and rated Cv. Their labels are
                // prefixed "Solenoid Valve" so they are not confused with the main valve's size
                // and Cv.
                Table.nComponentOrder = 11;
                Table.szComponent = "Solenoid";
                CheckCustom("Special.Solenoid.bType", "Solenoid.svsType", "Type", ref Table);
                CheckCustom("Special.Solenoid.bMfg", "Solenoid.svsMfg", "Manufacturer", ref Table);
                CheckCustom("Special.Solenoid.bPosition", "Solenoid.svsPosition", "Position", ref Table);
                CheckCustom("Special.Solenoid.bAction", "Solenoid.svsAction", "Action", ref Table);
                CheckCustom("Special.Solenoid.bVoltage", "Solenoid.svsVoltage", "Voltage", ref Table);
                CheckCustom("Special.Solenoid.bValveSize", "Solenoid.svsValveSize", "Solenoid Valve Size", ref Table);
                CheckCustom("Special.Solenoid.bRatedCv", "Solenoid.svsRatedCv", "Solenoid Valve Cv", ref Table);
                CheckCustom("Special.Solenoid.bMaxShutoff", "Solenoid.svsMaxShutoff", "Max Shutoff", ref Table);
                CheckCustom("Special.Solenoid.bAirConnection", "Solenoid.svsAirConnection", "Air Connection", ref Table);
                CheckCustom("Special.Solenoid.bElecConnection", "Solenoid.svsElecConnection", "Electrical Connection", ref Table);
                CheckCustom("Special.Solenoid.bModel", "Solenoid.svsModel", "Model", ref Table);
                CheckCustom("Special.Solenoid.bAgency", "Solenoid.svsAgency", "Agency", ref Table);
                CheckCustom("Special.Solenoid.bApproval", "Solenoid.svsApproval", "Approval", ref Table);
                CheckCustom("Special.Solenoid.bApprovalDesc", "Solenoid.svsApprovalDesc", "Approval Description", ref Table);
                // This label reads "Approval Notation", while the Positioner and Transducer groups
                // use "Approval Note" for the matching path name.
                CheckCustom("Special.Solenoid.bApprovalNote", "Solenoid.svsApprovalNote", "Approval Notation", ref Table);
                CheckCustom("Special.Solenoid.bEnclosureRating", "Solenoid.svsEnclosureRating", "Enclosure Rating", ref Table);
                // The Switch group lists two switches, each with a type and an indicate entry,
                // numbered 1 and 2 in both the paths and the labels.
                Table.nComponentOrder = 12;
                Table.szComponent = "Switch";
                CheckCustom("Special.Switch.bMfg", "Switch.svsMfg", "Manufacturer", ref Table);
                CheckCustom("Special.Switch.bModel", "Switch.svsModel", "Model", ref Table);
                CheckCustom("Special.Switch.bSwitch1Type", "Switch.svsSwitch1Type", "Switch Type 1", ref Table);
                CheckCustom("Special.Switch.bSwitch1Indicate", "Switch.svsSwitch1Indicate", "Switch Indicate 1", ref Table);
                CheckCustom("Special.Switch.bSwitch2Type", "Switch.svsSwitch2Type", "Switch Type 2", ref Table);
                CheckCustom("Special.Switch.bSwitch2Indicate", "Switch.svsSwitch2Indicate", "Switch Indicate 2", ref Table);
                CheckCustom("Special.Switch.bElecConnection", "Switch.svsElecConnection", "Electrical Connection", ref Table);
                CheckCustom("Special.Switch.bElectrical", "Switch.svsElectrical", "Electrical", ref Table);
                CheckCustom("Special.Switch.bAgency", "Switch.svsAgency", "Agency", ref Table);
                CheckCustom("Special.Switch.bApproval", "Switch.svsApproval", "Approval", ref Table);
                CheckCustom("Special.Switch.bApprovalDesc", "Switch.svsApprovalDesc", "Approval Description", ref Table);
                CheckCustom("Special.Switch.bApprovalNote", "Switch.svsApprovalNote", "Approval Notation", ref Table);
                CheckCustom("Special.Switch.bEnclosureRating", "Switch.svsEnclosureRating", "Enclosure Rating", ref Table);
                // Booster is the shortest accessory group: manufacturer, model, air connection and
                // the two pressure limits.
                Table.nComponentOrder = 13;
                Table.szComponent = "Booster";
                CheckCustom("Special.Booster.bMfg", "Booster.svsMfg", "Manufacturer", ref Table);
                CheckCustom("Special.Booster.bModel", "Booster.svsModel", "Model", ref Table);
                CheckCustom("Special.Booster.bAirConnection", "Booster.svsAirConnection", "Air Connection", ref Table);
                CheckCustom("Special.Booster.bMaxInputPress", "Booster.svsMaxInputPress", "Max Input Pressure", ref Table);
                CheckCustom("Special.Booster.bMaxOutputPress", "Booster.svsMaxOutputPress", "Max Output Pressure", ref Table);
                // Tubing returns to Parameters.Specials flag paths, paired with short "Tubing."
                // value paths.
                Table.nComponentOrder = 14;
                Table.szComponent = "Tubing";
                CheckCustom("Parameters.Specials.bTubeType", "Tubing.svsFittingTypeMatl", "Fitting Type", ref Table);
                CheckCustom("Parameters.Specials.bTubeFit", "Tubing.svsFittingSize", "Tubing Size(min)", ref Table);
                CheckCustom("Parameters.Specials.bTubeGauge", "Tubing.svsGaugeScale", "Tubing Gauge", ref Table);
                CheckCustom("Parameters.Specials.bTubeMat", "Tubing.svsTubingMatl", "Tubing Material", ref Table);
                // Group 15 is the last one set here. Whatever it leaves in Table's component
                // fields remains in the local until the method returns.
                Table.nComponentOrder = 15;
                Table.szComponent = "Additional Airset";
                // Both additional airset entries share the bAirSet flag path, one for the airset
                // itself and one for its gauge type.
                CheckCustom("Parameters.Specials.bAirSet", "Airset.svsAirset", "Airset", ref Table);
                CheckCustom("Parameters.Specials.bAirSet", "Airset.svsAirsetGaugeType", "Airset Gauge", ref Table);
            }
            catch (Exception ex)
            {
				// When iAppMode is 0, the error goes to the interactive handler. If the handler
				// returns, the method returns too, and m_ExceptionArray holds whatever was added
				// before the failing call.
				if (iAppMode == 0)
					ExceptionHandler.HandleException(iAppMode, ex, "LoadCvExceptions", "QSRC");
				else
				{
					// In any non-zero mode, the message is written to the log with the method and
					// class names, the tray icon, sVNXFile and sPrintStartTime. The log entry is
					// written before the process is ended.
					ExceptionHandler.WriteLog(ex.Message, "LoadCvExceptions", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					// Environment.Exit ends the whole process with exit code 7, so no caller of
					// this method runs further in these modes.
					System.Environment.Exit(7);
				}
			}
			
		}

		/// <summary>
		/// Fills m_ExceptionArray for level instruments, using the same pattern as
		/// LoadCvExceptions. It has six groups, numbered 0 through 5. Since both methods clear the
		/// same array first, only the list from the most recent call remains.
		/// </summary>
		private void LoadLvExceptions()
		{
			// As in the valve list, a throw from one CheckCustom call ends the whole sequence, and
			// the later groups are not examined.
			try
			{
				// The array is cleared here too. The level list replaces any valve entries rather
				// than adding to them.
				m_ExceptionArray.Clear();
				typeException Table;
				// A fresh zeroed value is made, so no field set during an earlier LoadCvExceptions
				// run carries into this list.
				Table = default(typeException);
				// Order numbering restarts at 0. Order values overlap between the two lists, which
				// are never present together because each method clears the array first.
				Table.nComponentOrder = 0;
				Table.szComponent = "Mechanism and Displacer Chamber";

				// Flag and value paths here share the "ServiceLevel." prefix. The flags follow a
				// "bSpecial" naming pattern and the values an "svs" pattern.
				CheckCustom("ServiceLevel.bSpecialConstruction", "ServiceLevel.svsConstruction", "Construction", ref Table);
				CheckCustom("ServiceLevel.bSpecialMounting", "ServiceLevel.svsMounting", "Mounting", ref Table);
				CheckCustom("ServiceLevel.bSpecialConnection", "ServiceLevel.svsConnection", "Connection", ref Table);
				CheckCustom("ServiceLevel.bSpecialMechDispSize", "ServiceLevel.svsMechDispSize", "Size", ref Table);
				CheckCustom("ServiceLevel.bSpecialMechDispRating", "ServiceLevel.svsMechDispRating", "Rating", ref Table);
				CheckCustom("ServiceLevel.bSpecialMechDispFlangeFinish", "ServiceLevel.svsMechDispFlangeFinish", "Flange Facing", ref Table);
				CheckCustom("ServiceLevel.bSpecialArmHousingLength", "ServiceLevel.svsArmHousingLength", "Arm Housing Length", ref Table);

				// Displacer has two entries, range and hanger extension.
				Table.nComponentOrder = 1;
				Table.szComponent = "Displacer";

				CheckCustom("ServiceLevel.bSpecialRange", "ServiceLevel.svsRange", "Range", ref Table);
				CheckCustom("ServiceLevel.bSpecialHangerExtension", "ServiceLevel.svsHangerExtension", "Hanger Extension", ref Table);

				// Group 2 covers the torque tube: its temperature protection and its type.
				Table.nComponentOrder = 2;
				Table.szComponent = "Torque Tube";

				CheckCustom("ServiceLevel.bSpecialTempProtection", "ServiceLevel.svsTempProtection", "Temperature Protection", ref Table);
				CheckCustom("ServiceLevel.bSpecialTorqueTubeType", "ServiceLevel.svsTorqueTubeType", "Torque Tube Type", ref Table);

				// Auxiliary Connections has eight entries, four for the drain and four for the
				// vent. Each run of four shares one flag path.
				Table.nComponentOrder = 3;
				Table.szComponent = "Auxiliary Connections";

				// The drain and vent value paths use an "s" prefix instead of the "svs" prefix
				// used elsewhere in this method. Each call passes its string exactly as shown.
				CheckCustom("ServiceLevel.bSpecialDrain", "ServiceLevel.sDrainConnection", "Drain Connection", ref Table);
				CheckCustom("ServiceLevel.bSpecialDrain", "ServiceLevel.sDrainSize", "Drain Size", ref Table);
				CheckCustom("ServiceLevel.bSpecialDrain", "ServiceLevel.sDrainFlangeFinish", "Drain Flange Finish", ref Table);
				CheckCustom("ServiceLevel.bSpecialDrain", "ServiceLevel.sDrainRating", "Drain Rating", ref Table);
				// The vent entries mirror the drain entries: connection, size, flange finish and
				// rating.
				CheckCustom("ServiceLevel.bSpecialVent", "ServiceLevel.sVentConnection", "Vent Connection", ref Table);
				CheckCustom("ServiceLevel.bSpecialVent", "ServiceLevel.sVentSize", "Vent Size", ref Table);
				CheckCustom("ServiceLevel.bSpecialVent", "ServiceLevel.sVentFlangeFinish", "Vent Flange Finish", ref Table);
				CheckCustom("ServiceLevel.bSpecialVent", "ServiceLevel.sVentRating", "Vent Rating", ref Table);

				// Group 4 switches to the "LevelMaterials." branch for both flag and value paths.
				// There is one flag per part.
				Table.nComponentOrder = 4;
				Table.szComponent = "Materials of Construction";

				// Eleven material entries run from mechanism chamber through nuts. Each label ends
				// in "Material", since the component title is shared with non-material parts only
				// by name.
				CheckCustom("LevelMaterials.bSpecialMechChamber", "LevelMaterials.svsMechChamber", "Mech Chamber Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialDisplacerChamber", "LevelMaterials.svsDisplacerChamber", "Displacer Chamber Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialTorqueTubeHousing", "LevelMaterials.svsTorqueTubeHousing", "Torque Tube Housing Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialTorqueTube", "LevelMaterials.svsTorqueTube", "Torque Tube Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialTorqueArm", "LevelMaterials.svsTorqueArm", "Torque Arm Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialKnifeEdge", "LevelMaterials.svsKnifeEdge", "Knife Edge Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialDisplacer", "LevelMaterials.svsDisplacer", "Displacer Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialDisplacerHanger", "LevelMaterials.svsDisplacerHanger", "Displacer Hanger Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialGaskets", "LevelMaterials.svsGaskets", "Gasket Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialStuds", "LevelMaterials.svsStuds", "Stud Material", ref Table);
				CheckCustom("LevelMaterials.bSpecialNuts", "LevelMaterials.svsNuts", "Nut Material", ref Table);

				// Group 5 covers the primary and secondary mechanisms and their approvals. It is
				// the largest level group, with seventeen entries.
				Table.nComponentOrder = 5;
				Table.szComponent = "Instrument Mechanism(s)";

				// Every entry in this group uses the single Instrument.bSpecial flag path. One
				// flag governs all seventeen instrument values, each checked under its own label.
				CheckCustom("Instrument.bSpecial", "Instrument.svsPrimeMechType", "Primary Type", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsPrimeMechOutput", "Primary Output", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsPrimeMechAction", "Primary Action", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsPrimeMechAirset", "Primary Airset", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsPrimeMechAirsetGauge", "Primary Airset Gauge", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsSecondaryMechType", "Secondary Type", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsSecondaryMechOutput", "Secondary Output", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsSecondaryMechAction", "Secondary Action", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsMounting", "Mounting", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsOrientation", "Orientation", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsOutputConnection", "Output Connection", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsAgency", "Agency", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsApproval", "Approval", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsApprovalDesc", "Approval Description", ref Table);
				CheckCustom("Instrument.bSpecial", "Instrument.svsApprovalNote", "Approval Note", ref Table);
				// Approval Reference appears only in the level instrument list. The valve
				// accessory groups stop at approval description and note.
				CheckCustom("Instrument.bSpecial", "Instrument.svsApprovalRef", "Approval Reference", ref Table);
				// The enclosure rating path is labelled "Housing" here, while the valve accessory
				// groups label their enclosure rating paths "Enclosure Rating".
				CheckCustom("Instrument.bSpecial", "Instrument.svsEnclosureRating", "Housing", ref Table);

			}

			catch (Exception ex)
			{
				// Error handling matches LoadCvExceptions, apart from the method name passed in.
				// Mode 0 goes to the interactive handler, and any other mode logs and exits.
				if (iAppMode == 0)
					ExceptionHandler.HandleException(iAppMode, ex, "LoadLvExceptions", "QSRC");
				else
				{
					// The log entry names LoadLvExceptions, so a failure can be told apart from
					// one in the valve list.
					ExceptionHandler.WriteLog(ex.Message, "LoadLvExceptions", "QSRC", ref notifyIcon1, sVNXFile, sPrintStartTime);
					// The same exit code, 7, is used as in LoadCvExceptions. The code alone does
					// not tell which list failed; only the log entry does.
					System.Environment.Exit(7);
				}
			}
		}
	}
}
