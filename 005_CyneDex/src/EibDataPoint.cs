/*
 * Maps each member of the EEibDataPoint enum to a fixed EIB_DATA descriptor, built from the enum
 * value, its name, a dotted "main.sub" identifier, the main and sub numbers as integers, and one
 * further integer. The constructor does the lookup through a single switch, and GetData hands back
 * whatever descriptor that lookup stored. GetDPT builds a shared array on its first call by
 * constructing an EibDataPoint for each integer from 1 through 295 cast to the enum, and every
 * later call returns that same cached array. The table is hand-written data: nothing here derives
 * the identifier string from the two numbers, so each entry's parts must be kept in step by hand.
 */
namespace CyneDex
{
	/// <summary>
	/// An instance holds one descriptor and nothing else. Its only instance field is assigned in
	/// the constructor and never written again, so an instance is effectively fixed once built, and
	/// GetDPT uses instances only as throwaway lookups.
	/// </summary>
	internal class EibDataPoint
	{
		/// <summary>
		/// Resolves dp to its descriptor by value. Each case assigns dataPoint and returns at once,
		/// so at most one assignment happens per call. A dp with no matching case reaches default,
		/// which assigns nothing, so dataPoint keeps the default value of its type and GetData
		/// later returns that default rather than throwing.
		/// </summary>
		public EibDataPoint(EEibDataPoint dp)
		{
			// The switch holds 295 cases, the same count as the array GetDPT allocates. The cases
			// are grouped by main number in ascending order, but that order is only for reading,
			// because C# matches a switch on an enum by value and case position has no effect on
			// the result.
			switch (dp)
			{
			// In every case the name string equals the enum member's own name. The identifier is
			// the main number, a dot, and the sub number zero-padded to at least three digits. The
			// next two arguments repeat those numbers as integers, so for DPT_Switch the
			// identifier is "1.001", then 1, then 1.
			case EEibDataPoint.DPT_Switch:
				// The final argument is the same for all entries that share a main number anywhere
				// in this table. Here every main-1 entry passes 1. A new entry should copy the
				// value its siblings use, since nothing in this file checks it.
				dataPoint = new EIB_DATA(dp, "DPT_Switch", "1.001", 1, 1, 1);
				return;
			case EEibDataPoint.DPT_Bool:
				dataPoint = new EIB_DATA(dp, "DPT_Bool", "1.002", 1, 2, 1);
				return;
			case EEibDataPoint.DPT_Enable:
				dataPoint = new EIB_DATA(dp, "DPT_Enable", "1.003", 1, 3, 1);
				return;
			case EEibDataPoint.DPT_Ramp:
				dataPoint = new EIB_DATA(dp, "DPT_Ramp", "1.004", 1, 4, 1);
				return;
			case EEibDataPoint.DPT_Alarm:
				dataPoint = new EIB_DATA(dp, "DPT_Alarm", "1.005", 1, 5, 1);
				return;
			case EEibDataPoint.DPT_BinaryValue:
				dataPoint = new EIB_DATA(dp, "DPT_BinaryValue", "1.006", 1, 6, 1);
				return;
			case EEibDataPoint.DPT_Step:
				dataPoint = new EIB_DATA(dp, "DPT_Step", "1.007", 1, 7, 1);
				return;
			case EEibDataPoint.DPT_UpDown:
				dataPoint = new EIB_DATA(dp, "DPT_UpDown", "1.008", 1, 8, 1);
				return;
			case EEibDataPoint.DPT_OpenClose:
				dataPoint = new EIB_DATA(dp, "DPT_OpenClose", "1.009", 1, 9, 1);
				return;
			case EEibDataPoint.DPT_Start:
				dataPoint = new EIB_DATA(dp, "DPT_Start", "1.010", 1, 10, 1);
				return;
			case EEibDataPoint.DPT_State:
				dataPoint = new EIB_DATA(dp, "DPT_State", "1.011", 1, 11, 1);
				return;
			case EEibDataPoint.DPT_Invert:
				dataPoint = new EIB_DATA(dp, "DPT_Invert", "1.012", 1, 12, 1);
				return;
			case EEibDataPoint.DPT_DimSendStyle:
				dataPoint = new EIB_DATA(dp, "DPT_DimSendStyle", "1.013", 1, 13, 1);
				return;
			case EEibDataPoint.DPT_InputSource:
				dataPoint = new EIB_DATA(dp, "DPT_InputSource", "1.014", 1, 14, 1);
				return;
			case EEibDataPoint.DPT_Reset:
				dataPoint = new EIB_DATA(dp, "DPT_Reset", "1.015", 1, 15, 1);
				return;
			case EEibDataPoint.DPT_Ack:
				dataPoint = new EIB_DATA(dp, "DPT_Ack", "1.016", 1, 16, 1);
				return;
			case EEibDataPoint.DPT_Trigger:
				dataPoint = new EIB_DATA(dp, "DPT_Trigger", "1.017", 1, 17, 1);
				return;
			case EEibDataPoint.DPT_Occupancy:
				dataPoint = new EIB_DATA(dp, "DPT_Occupancy", "1.018", 1, 18, 1);
				return;
			case EEibDataPoint.DPT_Window_Door:
				dataPoint = new EIB_DATA(dp, "DPT_Window_Door", "1.019", 1, 19, 1);
				return;
			// The main-1 group jumps from sub 19 to sub 21, so no case in this switch produces the
			// identifier "1.020".
			case EEibDataPoint.DPT_LogicalFunction:
				dataPoint = new EIB_DATA(dp, "DPT_LogicalFunction", "1.021", 1, 21, 1);
				return;
			case EEibDataPoint.DPT_Scene_AB:
				dataPoint = new EIB_DATA(dp, "DPT_Scene_AB", "1.022", 1, 22, 1);
				return;
			case EEibDataPoint.DPT_ShutterBlinds_Mode:
				dataPoint = new EIB_DATA(dp, "DPT_ShutterBlinds_Mode", "1.023", 1, 23, 1);
				return;
			// Sub 100 already has three digits, so no padding is added and the identifier is
			// simply "1.100". The sub numbers in this group jump from 23 straight to 100.
			case EEibDataPoint.DPT_Heat_Cool:
				dataPoint = new EIB_DATA(dp, "DPT_Heat_Cool", "1.100", 1, 100, 1);
				return;
			// Main 2 covers subs 1 through 12 in twelve consecutive cases. Each one passes 2 as
			// the final argument, so that argument differs between main 1 and main 2 even though
			// the names run in parallel.
			case EEibDataPoint.DPT_Switch_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Switch_Control", "2.001", 2, 1, 2);
				return;
			case EEibDataPoint.DPT_Bool_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Bool_Control", "2.002", 2, 2, 2);
				return;
			case EEibDataPoint.DPT_Enable_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Enable_Control", "2.003", 2, 3, 2);
				return;
			case EEibDataPoint.DPT_Ramp_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Ramp_Control", "2.004", 2, 4, 2);
				return;
			case EEibDataPoint.DPT_Alarm_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Alarm_Control", "2.005", 2, 5, 2);
				return;
			case EEibDataPoint.DPT_BinaryValue_Control:
				dataPoint = new EIB_DATA(dp, "DPT_BinaryValue_Control", "2.006", 2, 6, 2);
				return;
			case EEibDataPoint.DPT_Step_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Step_Control", "2.007", 2, 7, 2);
				return;
			case EEibDataPoint.DPT_Direction1_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Direction1_Control", "2.008", 2, 8, 2);
				return;
			case EEibDataPoint.DPT_Direction2_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Direction2_Control", "2.009", 2, 9, 2);
				return;
			case EEibDataPoint.DPT_Start_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Start_Control", "2.010", 2, 10, 2);
				return;
			case EEibDataPoint.DPT_State_Control:
				dataPoint = new EIB_DATA(dp, "DPT_State_Control", "2.011", 2, 11, 2);
				return;
			case EEibDataPoint.DPT_Invert_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Invert_Control", "2.012", 2, 12, 2);
				return;
			// Main 3 has only two entries, 3.007 and 3.008, and both pass 4 as the final argument.
			// Sub 7 pads to "007" in the identifier.
			case EEibDataPoint.DPT_Control_Dimming:
				dataPoint = new EIB_DATA(dp, "DPT_Control_Dimming", "3.007", 3, 7, 4);
				return;
			case EEibDataPoint.DPT_Control_Blinds:
				dataPoint = new EIB_DATA(dp, "DPT_Control_Blinds", "3.008", 3, 8, 4);
				return;
			// Mains 4, 5 and 6 all pass 8 as the final argument, which shows that the value is
			// shared within a main number but is not unique to one.
			case EEibDataPoint.DPT_Char_ASCII:
				dataPoint = new EIB_DATA(dp, "DPT_Char_ASCII", "4.001", 4, 1, 8);
				return;
			case EEibDataPoint.DPT_Char_8859_1:
				dataPoint = new EIB_DATA(dp, "DPT_Char_8859_1", "4.002", 4, 2, 8);
				return;
			case EEibDataPoint.DPT_Scaling:
				dataPoint = new EIB_DATA(dp, "DPT_Scaling", "5.001", 5, 1, 8);
				return;
			case EEibDataPoint.DPT_Angle:
				dataPoint = new EIB_DATA(dp, "DPT_Angle", "5.003", 5, 3, 8);
				return;
			case EEibDataPoint.DPT_Percent_U8:
				dataPoint = new EIB_DATA(dp, "DPT_Percent_U8", "5.004", 5, 4, 8);
				return;
			case EEibDataPoint.DPT_DecimalFactor:
				dataPoint = new EIB_DATA(dp, "DPT_DecimalFactor", "5.005", 5, 5, 8);
				return;
			// This entry is a padding example with a two-digit sub: sub 10 becomes "010", giving
			// "5.010". The integer argument stays 10, not "010".
			case EEibDataPoint.DPT_Value_1_Ucount:
				dataPoint = new EIB_DATA(dp, "DPT_Value_1_Ucount", "5.010", 5, 10, 8);
				return;
			case EEibDataPoint.DPT_Percent_V8:
				// Main 6 runs 6.001, 6.010 and 6.020. Like main 5, it passes 8 as the final
				// argument.
				dataPoint = new EIB_DATA(dp, "DPT_Percent_V8", "6.001", 6, 1, 8);
				return;
			case EEibDataPoint.DPT_Value_1_Count:
				dataPoint = new EIB_DATA(dp, "DPT_Value_1_Count", "6.010", 6, 10, 8);
				return;
			case EEibDataPoint.DPT_Status_Mode3:
				dataPoint = new EIB_DATA(dp, "DPT_Status_Mode3", "6.020", 6, 20, 8);
				return;
			case EEibDataPoint.DPT_Value_2_Ucount:
				// Main 7 has ten entries with subs 1 to 7, 10, 12 and 13. All of them pass 16 as
				// the final argument.
				dataPoint = new EIB_DATA(dp, "DPT_Value_2_Ucount", "7.001", 7, 1, 16);
				return;
			case EEibDataPoint.DPT_TimePeriodMsec:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodMsec", "7.002", 7, 2, 16);
				return;
			case EEibDataPoint.DPT_TimePeriod10Msec:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriod10Msec", "7.003", 7, 3, 16);
				return;
			case EEibDataPoint.DPT_TimePeriod100Msec:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriod100Msec", "7.004", 7, 4, 16);
				return;
			case EEibDataPoint.DPT_TimePeriodSec:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodSec", "7.005", 7, 5, 16);
				return;
			case EEibDataPoint.DPT_TimePeriodMin:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodMin", "7.006", 7, 6, 16);
				return;
			case EEibDataPoint.DPT_TimePeriodHrs:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodHrs", "7.007", 7, 7, 16);
				return;
			case EEibDataPoint.DPT_PropDataType:
				dataPoint = new EIB_DATA(dp, "DPT_PropDataType", "7.010", 7, 10, 16);
				return;
			case EEibDataPoint.DPT_UElCurrentmA:
				dataPoint = new EIB_DATA(dp, "DPT_UElCurrentmA", "7.012", 7, 12, 16);
				return;
			case EEibDataPoint.DPT_Brightness:
				dataPoint = new EIB_DATA(dp, "DPT_Brightness", "7.013", 7, 13, 16);
				return;
			// Main 8 mirrors main 7's sub numbers 1 to 7 and adds 8.010. Its final argument is
			// also 16.
			case EEibDataPoint.DPT_Value_2_Count:
				dataPoint = new EIB_DATA(dp, "DPT_Value_2_Count", "8.001", 8, 1, 16);
				return;
			case EEibDataPoint.DPT_DeltaTimeMsec:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeMsec", "8.002", 8, 2, 16);
				return;
			case EEibDataPoint.DPT_DeltaTime10Msec:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTime10Msec", "8.003", 8, 3, 16);
				return;
			case EEibDataPoint.DPT_DeltaTime100Msec:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTime100Msec", "8.004", 8, 4, 16);
				return;
			case EEibDataPoint.DPT_DeltaTimeSec:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeSec", "8.005", 8, 5, 16);
				return;
			case EEibDataPoint.DPT_DeltaTimeMin:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeMin", "8.006", 8, 6, 16);
				return;
			case EEibDataPoint.DPT_DeltaTimeHrs:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeHrs", "8.007", 8, 7, 16);
				return;
			case EEibDataPoint.DPT_Percent_V16:
				dataPoint = new EIB_DATA(dp, "DPT_Percent_V16", "8.010", 8, 10, 16);
				return;
			// Main 9 holds sixteen cases with subs 1 to 8, 10, 11 and 20 to 25. Each passes 16 as
			// the final argument, the same as mains 7 and 8.
			case EEibDataPoint.DPT_Value_Temp:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Temp", "9.001", 9, 1, 16);
				return;
			case EEibDataPoint.DPT_Value_Tempd:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Tempd", "9.002", 9, 2, 16);
				return;
			case EEibDataPoint.DPT_Value_Tempa:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Tempa", "9.003", 9, 3, 16);
				return;
			case EEibDataPoint.DPT_Value_Lux:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Lux", "9.004", 9, 4, 16);
				return;
			case EEibDataPoint.DPT_Value_Wsp:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Wsp", "9.005", 9, 5, 16);
				return;
			case EEibDataPoint.DPT_Value_Pres:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Pres", "9.006", 9, 6, 16);
				return;
			case EEibDataPoint.DPT_Value_Humidity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Humidity", "9.007", 9, 7, 16);
				return;
			case EEibDataPoint.DPT_Value_AirQuality:
				dataPoint = new EIB_DATA(dp, "DPT_Value_AirQuality", "9.008", 9, 8, 16);
				return;
			case EEibDataPoint.DPT_Value_Time1:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Time1", "9.010", 9, 10, 16);
				return;
			case EEibDataPoint.DPT_Value_Time2:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Time2", "9.011", 9, 11, 16);
				return;
			case EEibDataPoint.DPT_Value_Volt:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Volt", "9.020", 9, 20, 16);
				return;
			case EEibDataPoint.DPT_Value_Curr:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Curr", "9.021", 9, 21, 16);
				return;
			case EEibDataPoint.DPT_PowerDensity:
				dataPoint = new EIB_DATA(dp, "DPT_PowerDensity", "9.022", 9, 22, 16);
				return;
			case EEibDataPoint.DPT_KelvinPerPercent:
				dataPoint = new EIB_DATA(dp, "DPT_KelvinPerPercent", "9.023", 9, 23, 16);
				return;
			case EEibDataPoint.DPT_Power:
				dataPoint = new EIB_DATA(dp, "DPT_Power", "9.024", 9, 24, 16);
				return;
			case EEibDataPoint.DPT_Value_Volume_Flow:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Volume_Flow", "9.025", 9, 25, 16);
				return;
			// Mains 10 and 11 each have a single entry. Both pass 24 as the final argument.
			case EEibDataPoint.DPT_TimeOfDay:
				dataPoint = new EIB_DATA(dp, "DPT_TimeOfDay", "10.001", 10, 1, 24);
				return;
			case EEibDataPoint.DPT_Date:
				dataPoint = new EIB_DATA(dp, "DPT_Date", "11.001", 11, 1, 24);
				return;
			// Mains 12 and 13 pass 32 as the final argument. In main 13, 13.001 is followed by
			// 13.100, a three-digit sub that needs no padding.
			case EEibDataPoint.DPT_Value_4_Ucount:
				dataPoint = new EIB_DATA(dp, "DPT_Value_4_Ucount", "12.001", 12, 1, 32);
				return;
			case EEibDataPoint.DPT_Value_4_Count:
				dataPoint = new EIB_DATA(dp, "DPT_Value_4_Count", "13.001", 13, 1, 32);
				return;
			case EEibDataPoint.DPT_LongDeltaTimeSec:
				dataPoint = new EIB_DATA(dp, "DPT_LongDeltaTimeSec", "13.100", 13, 100, 32);
				return;
			// Main 14 starts at sub 0, which pads to "000" and gives "14.000". This group is the
			// largest in the table at 81 cases, all of which pass 32 as the final argument.
			case EEibDataPoint.DPT_Value_Acceleration:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Acceleration", "14.000", 14, 0, 32);
				return;
			case EEibDataPoint.DPT_Value_Acceleration_Angular:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Acceleration_Angular", "14.001", 14, 1, 32);
				return;
			case EEibDataPoint.DPT_Value_Activation_Energy:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Activation_Energy", "14.002", 14, 2, 32);
				return;
			case EEibDataPoint.DPT_Value_Activity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Activity", "14.003", 14, 3, 32);
				return;
			case EEibDataPoint.DPT_Value_Mol:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Mol", "14.004", 14, 4, 32);
				return;
			case EEibDataPoint.DPT_Value_Amplitude:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Amplitude", "14.005", 14, 5, 32);
				return;
			case EEibDataPoint.DPT_Value_AngleRad:
				dataPoint = new EIB_DATA(dp, "DPT_Value_AngleRad", "14.006", 14, 6, 32);
				return;
			case EEibDataPoint.DPT_Value_AngleDeg:
				dataPoint = new EIB_DATA(dp, "DPT_Value_AngleDeg", "14.007", 14, 7, 32);
				return;
			case EEibDataPoint.DPT_Value_Angular_Momentum:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Angular_Momentum", "14.008", 14, 8, 32);
				return;
			case EEibDataPoint.DPT_Value_Angular_Velocity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Angular_Velocity", "14.009", 14, 9, 32);
				return;
			case EEibDataPoint.DPT_Value_Area:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Area", "14.010", 14, 10, 32);
				return;
			case EEibDataPoint.DPT_Value_Capacitance:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Capacitance", "14.011", 14, 11, 32);
				return;
			case EEibDataPoint.DPT_Value_Charge_DensitySurface:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Charge_DensitySurface", "14.012", 14, 12, 32);
				return;
			case EEibDataPoint.DPT_Value_Charge_DensityVolume:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Charge_DensityVolume", "14.013", 14, 13, 32);
				return;
			case EEibDataPoint.DPT_Value_Compressibility:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Compressibility", "14.014", 14, 14, 32);
				return;
			case EEibDataPoint.DPT_Value_Conductance:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Conductance", "14.015", 14, 15, 32);
				return;
			case EEibDataPoint.DPT_Value_Electrical_Conductivity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electrical_Conductivity", "14.016", 14, 16, 32);
				return;
			case EEibDataPoint.DPT_Value_Density:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Density", "14.017", 14, 17, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_Charge:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_Charge", "14.018", 14, 18, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_Current:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_Current", "14.019", 14, 19, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_CurrentDensity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_CurrentDensity", "14.020", 14, 20, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_DipoleMoment:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_DipoleMoment", "14.021", 14, 21, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_Displacement:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_Displacement", "14.022", 14, 22, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_FieldStrength:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_FieldStrength", "14.023", 14, 23, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_Flux:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_Flux", "14.024", 14, 24, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_FluxDensity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_FluxDensity", "14.025", 14, 25, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_Polarization:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_Polarization", "14.026", 14, 26, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_Potential:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_Potential", "14.027", 14, 27, 32);
				return;
			case EEibDataPoint.DPT_Value_Electric_PotentialDifference:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electric_PotentialDifference", "14.028", 14, 28, 32);
				return;
			case EEibDataPoint.DPT_Value_ElectromagneticMMoment:
				dataPoint = new EIB_DATA(dp, "DPT_Value_ElectromagneticMMoment", "14.029", 14, 29, 32);
				return;
			case EEibDataPoint.DPT_Value_Electromotive_Force:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Electromotive_Force", "14.030", 14, 30, 32);
				return;
			case EEibDataPoint.DPT_Value_Energy:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Energy", "14.031", 14, 31, 32);
				return;
			case EEibDataPoint.DPT_Value_Force:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Force", "14.032", 14, 32, 32);
				return;
			case EEibDataPoint.DPT_Value_Frequency:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Frequency", "14.033", 14, 33, 32);
				return;
			case EEibDataPoint.DPT_Value_Angular_Frequency:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Angular_Frequency", "14.034", 14, 34, 32);
				return;
			case EEibDataPoint.DPT_Value_Heat_Capacity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Heat_Capacity", "14.035", 14, 35, 32);
				return;
			case EEibDataPoint.DPT_Value_Heat_FlowRate:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Heat_FlowRate", "14.036", 14, 36, 32);
				return;
			case EEibDataPoint.DPT_Value_Heat_Quantity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Heat_Quantity", "14.037", 14, 37, 32);
				return;
			case EEibDataPoint.DPT_Value_Impedance:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Impedance", "14.038", 14, 38, 32);
				return;
			case EEibDataPoint.DPT_Value_Length:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Length", "14.039", 14, 39, 32);
				return;
			case EEibDataPoint.DPT_Value_Light_Quantity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Light_Quantity", "14.040", 14, 40, 32);
				return;
			case EEibDataPoint.DPT_Value_Luminance:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Luminance", "14.041", 14, 41, 32);
				return;
			case EEibDataPoint.DPT_Value_Luminous_Flux:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Luminous_Flux", "14.042", 14, 42, 32);
				return;
			case EEibDataPoint.DPT_Value_Luminous_Intensity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Luminous_Intensity", "14.043", 14, 43, 32);
				return;
			case EEibDataPoint.DPT_Value_Magnetic_FieldStrength:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Magnetic_FieldStrength", "14.044", 14, 44, 32);
				return;
			case EEibDataPoint.DPT_Value_Magnetic_Flux:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Magnetic_Flux", "14.045", 14, 45, 32);
				return;
			case EEibDataPoint.DPT_Value_Magnetic_FluxDensity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Magnetic_FluxDensity", "14.046", 14, 46, 32);
				return;
			case EEibDataPoint.DPT_Value_Magnetic_Moment:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Magnetic_Moment", "14.047", 14, 47, 32);
				return;
			case EEibDataPoint.DPT_Value_Magnetic_Polarization:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Magnetic_Polarization", "14.048", 14, 48, 32);
				return;
			case EEibDataPoint.DPT_Value_Magnetization:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Magnetization", "14.049", 14, 49, 32);
				return;
			case EEibDataPoint.DPT_Value_MagnetomotiveForce:
				dataPoint = new EIB_DATA(dp, "DPT_Value_MagnetomotiveForce", "14.050", 14, 50, 32);
				return;
			case EEibDataPoint.DPT_Value_Mass:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Mass", "14.051", 14, 51, 32);
				return;
			case EEibDataPoint.DPT_Value_MassFlux:
				dataPoint = new EIB_DATA(dp, "DPT_Value_MassFlux", "14.052", 14, 52, 32);
				return;
			case EEibDataPoint.DPT_Value_Momentum:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Momentum", "14.053", 14, 53, 32);
				return;
			case EEibDataPoint.DPT_Value_Phase_AngleRad:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Phase_AngleRad", "14.054", 14, 54, 32);
				return;
			case EEibDataPoint.DPT_Value_Phase_AngleDeg:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Phase_AngleDeg", "14.055", 14, 55, 32);
				return;
			case EEibDataPoint.DPT_Value_Power:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Power", "14.056", 14, 56, 32);
				return;
			case EEibDataPoint.DPT_Value_Power_Factor:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Power_Factor", "14.057", 14, 57, 32);
				return;
			case EEibDataPoint.DPT_Value_Pressure:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Pressure", "14.058", 14, 58, 32);
				return;
			// This entry follows the same pattern: sub 958 gives "14.958", followed by 14, 958 and
			// 32. It sits between 14.058 and 14.059 in the source, which does not affect lookup,
			// and GetDPT reaches it only if one of the integers 1 to 295 casts to this enum
			// member.
			case EEibDataPoint.JALROVEX_DPT_Value_Pressure_bar:
				dataPoint = new EIB_DATA(dp, "JALROVEX_DPT_Value_Pressure_bar", "14.958", 14, 958, 32);
				return;
			case EEibDataPoint.DPT_Value_Reactance:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Reactance", "14.059", 14, 59, 32);
				return;
			case EEibDataPoint.DPT_Value_Resistance:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Resistance", "14.060", 14, 60, 32);
				return;
			case EEibDataPoint.DPT_Value_Resistivity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Resistivity", "14.061", 14, 61, 32);
				return;
			case EEibDataPoint.DPT_Value_SelfInductance:
				dataPoint = new EIB_DATA(dp, "DPT_Value_SelfInductance", "14.062", 14, 62, 32);
				return;
			case EEibDataPoint.DPT_Value_SolidAngle:
				dataPoint = new EIB_DATA(dp, "DPT_Value_SolidAngle", "14.063", 14, 63, 32);
				return;
			case EEibDataPoint.DPT_Value_Sound_Intensity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Sound_Intensity", "14.064", 14, 64, 32);
				return;
			case EEibDataPoint.DPT_Value_Speed:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Speed", "14.065", 14, 65, 32);
				return;
			case EEibDataPoint.DPT_Value_Stress:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Stress", "14.066", 14, 66, 32);
				return;
			case EEibDataPoint.DPT_Value_Surface_Tension:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Surface_Tension", "14.067", 14, 67, 32);
				return;
			case EEibDataPoint.DPT_Value_Common_Temperature:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Common_Temperature", "14.068", 14, 68, 32);
				return;
			case EEibDataPoint.DPT_Value_Absolute_Temperature:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Absolute_Temperature", "14.069", 14, 69, 32);
				return;
			case EEibDataPoint.DPT_Value_TemperatureDifference:
				dataPoint = new EIB_DATA(dp, "DPT_Value_TemperatureDifference", "14.070", 14, 70, 32);
				return;
			case EEibDataPoint.DPT_Value_Thermal_Capacity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Thermal_Capacity", "14.071", 14, 71, 32);
				return;
			case EEibDataPoint.DPT_Value_Thermal_Conductivity:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Thermal_Conductivity", "14.072", 14, 72, 32);
				return;
			case EEibDataPoint.DPT_Value_ThermoelectricPower:
				dataPoint = new EIB_DATA(dp, "DPT_Value_ThermoelectricPower", "14.073", 14, 73, 32);
				return;
			case EEibDataPoint.DPT_Value_Time:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Time", "14.074", 14, 74, 32);
				return;
			case EEibDataPoint.DPT_Value_Torque:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Torque", "14.075", 14, 75, 32);
				return;
			case EEibDataPoint.DPT_Value_Volume:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Volume", "14.076", 14, 76, 32);
				return;
			case EEibDataPoint.DPT_Value_Volume_Flux:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Volume_Flux", "14.077", 14, 77, 32);
				return;
			case EEibDataPoint.DPT_Value_Weight:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Weight", "14.078", 14, 78, 32);
				return;
			case EEibDataPoint.DPT_Value_Work:
				dataPoint = new EIB_DATA(dp, "DPT_Value_Work", "14.079", 14, 79, 32);
				return;
			// Main 15 has only sub 0, giving "15.000", and passes 32 as the final argument like
			// mains 12 to 14.
			case EEibDataPoint.DPT_Access_Data:
				dataPoint = new EIB_DATA(dp, "DPT_Access_Data", "15.000", 15, 0, 32);
				return;
			// Main 16 passes 112 as the final argument, the largest value anywhere in the table.
			// Both 16.000 and 16.001 use it.
			case EEibDataPoint.DPT_String_ASCII:
				dataPoint = new EIB_DATA(dp, "DPT_String_ASCII", "16.000", 16, 0, 112);
				return;
			case EEibDataPoint.DPT_String_8859_1:
				dataPoint = new EIB_DATA(dp, "DPT_String_8859_1", "16.001", 16, 1, 112);
				return;
			case EEibDataPoint.DPT_SceneNumber:
				// Mains 17 and 18 have one entry each and both pass 8 as the final argument.
				dataPoint = new EIB_DATA(dp, "DPT_SceneNumber", "17.001", 17, 1, 8);
				return;
			case EEibDataPoint.DPT_SceneControl:
				dataPoint = new EIB_DATA(dp, "DPT_SceneControl", "18.001", 18, 1, 8);
				return;
			// Main 19 passes 64 as the final argument. Only 213 and 230 later in the table use the
			// same value.
			case EEibDataPoint.DPT_DateTime:
				dataPoint = new EIB_DATA(dp, "DPT_DateTime", "19.001", 19, 1, 64);
				return;
			// Main 20 is the longest run after main 14. Its subs come in blocks: 1 to 13, 100 to
			// 113, 600 and 601, and 1000 to 1003. All of them pass 8 as the final argument.
			case EEibDataPoint.DPT_SCLOMode:
				dataPoint = new EIB_DATA(dp, "DPT_SCLOMode", "20.001", 20, 1, 8);
				return;
			case EEibDataPoint.DPT_BuildingMode:
				dataPoint = new EIB_DATA(dp, "DPT_BuildingMode", "20.002", 20, 2, 8);
				return;
			case EEibDataPoint.DPT_OccMode:
				dataPoint = new EIB_DATA(dp, "DPT_OccMode", "20.003", 20, 3, 8);
				return;
			case EEibDataPoint.DPT_Priority:
				dataPoint = new EIB_DATA(dp, "DPT_Priority", "20.004", 20, 4, 8);
				return;
			case EEibDataPoint.DPT_LightApplicationMode:
				dataPoint = new EIB_DATA(dp, "DPT_LightApplicationMode", "20.005", 20, 5, 8);
				return;
			case EEibDataPoint.DPT_ApplicationArea:
				dataPoint = new EIB_DATA(dp, "DPT_ApplicationArea", "20.006", 20, 6, 8);
				return;
			case EEibDataPoint.DPT_AlarmClassType:
				dataPoint = new EIB_DATA(dp, "DPT_AlarmClassType", "20.007", 20, 7, 8);
				return;
			case EEibDataPoint.DPT_PSUMode:
				dataPoint = new EIB_DATA(dp, "DPT_PSUMode", "20.008", 20, 8, 8);
				return;
			// After sub 8 the group jumps to sub 11, so there are no 20.009 or 20.010 entries
			// here.
			case EEibDataPoint.DPT_ErrorClass_System:
				dataPoint = new EIB_DATA(dp, "DPT_ErrorClass_System", "20.011", 20, 11, 8);
				return;
			case EEibDataPoint.DPT_ErrorClass_HVAC:
				dataPoint = new EIB_DATA(dp, "DPT_ErrorClass_HVAC", "20.012", 20, 12, 8);
				return;
			case EEibDataPoint.DPT_Time_Delay:
				dataPoint = new EIB_DATA(dp, "DPT_Time_Delay", "20.013", 20, 13, 8);
				return;
			case EEibDataPoint.DPT_FuelType:
				dataPoint = new EIB_DATA(dp, "DPT_FuelType", "20.100", 20, 100, 8);
				return;
			case EEibDataPoint.DPT_BurnerType:
				dataPoint = new EIB_DATA(dp, "DPT_BurnerType", "20.101", 20, 101, 8);
				return;
			case EEibDataPoint.DPT_HVACMode:
				dataPoint = new EIB_DATA(dp, "DPT_HVACMode", "20.102", 20, 102, 8);
				return;
			case EEibDataPoint.DPT_DHWMode:
				dataPoint = new EIB_DATA(dp, "DPT_DHWMode", "20.103", 20, 103, 8);
				return;
			case EEibDataPoint.DPT_LoadPriority:
				dataPoint = new EIB_DATA(dp, "DPT_LoadPriority", "20.104", 20, 104, 8);
				return;
			case EEibDataPoint.DPT_HVACContrMode:
				dataPoint = new EIB_DATA(dp, "DPT_HVACContrMode", "20.105", 20, 105, 8);
				return;
			case EEibDataPoint.DPT_HVACEmergMode:
				dataPoint = new EIB_DATA(dp, "DPT_HVACEmergMode", "20.106", 20, 106, 8);
				return;
			case EEibDataPoint.DPT_ChangeoverMode:
				dataPoint = new EIB_DATA(dp, "DPT_ChangeoverMode", "20.107", 20, 107, 8);
				return;
			case EEibDataPoint.DPT_ValveMode:
				dataPoint = new EIB_DATA(dp, "DPT_ValveMode", "20.108", 20, 108, 8);
				return;
			case EEibDataPoint.DPT_DamperMode:
				dataPoint = new EIB_DATA(dp, "DPT_DamperMode", "20.109", 20, 109, 8);
				return;
			case EEibDataPoint.DPT_HeaterMode:
				dataPoint = new EIB_DATA(dp, "DPT_HeaterMode", "20.110", 20, 110, 8);
				return;
			case EEibDataPoint.DPT_FanMode:
				dataPoint = new EIB_DATA(dp, "DPT_FanMode", "20.111", 20, 111, 8);
				return;
			case EEibDataPoint.DPT_MasterSlaveMode:
				dataPoint = new EIB_DATA(dp, "DPT_MasterSlaveMode", "20.112", 20, 112, 8);
				return;
			case EEibDataPoint.DPT_StatusRoomSetp:
				dataPoint = new EIB_DATA(dp, "DPT_StatusRoomSetp", "20.113", 20, 113, 8);
				return;
			case EEibDataPoint.DPT_Behaviour_Lock_Unlock:
				dataPoint = new EIB_DATA(dp, "DPT_Behaviour_Lock_Unlock", "20.600", 20, 600, 8);
				return;
			case EEibDataPoint.DPT_Behaviour_Bus_Power_Up_Down:
				dataPoint = new EIB_DATA(dp, "DPT_Behaviour_Bus_Power_Up_Down", "20.601", 20, 601, 8);
				return;
			// A four-digit sub is written in full, so sub 1000 gives "20.1000". That is why the
			// padding rule reads "at least three digits" and not "exactly three".
			case EEibDataPoint.DPT_CommMode:
				dataPoint = new EIB_DATA(dp, "DPT_CommMode", "20.1000", 20, 1000, 8);
				return;
			case EEibDataPoint.DPT_AddInfoTypes:
				dataPoint = new EIB_DATA(dp, "DPT_AddInfoTypes", "20.1001", 20, 1001, 8);
				return;
			case EEibDataPoint.DPT_RF_ModeSelect:
				dataPoint = new EIB_DATA(dp, "DPT_RF_ModeSelect", "20.1002", 20, 1002, 8);
				return;
			case EEibDataPoint.DPT_RF_FilterSelect:
				dataPoint = new EIB_DATA(dp, "DPT_RF_FilterSelect", "20.1003", 20, 1003, 8);
				return;
			// Main 21 mixes subs 1, 2, 100 to 106, 1000 and 1001. Every entry passes 8 as the
			// final argument.
			case EEibDataPoint.DPT_StatusGen:
				dataPoint = new EIB_DATA(dp, "DPT_StatusGen", "21.001", 21, 1, 8);
				return;
			case EEibDataPoint.DPT_Device_Control:
				dataPoint = new EIB_DATA(dp, "DPT_Device_Control", "21.002", 21, 2, 8);
				return;
			case EEibDataPoint.DPT_ForceSign:
				dataPoint = new EIB_DATA(dp, "DPT_ForceSign", "21.100", 21, 100, 8);
				return;
			case EEibDataPoint.DPT_ForceSignCool:
				dataPoint = new EIB_DATA(dp, "DPT_ForceSignCool", "21.101", 21, 101, 8);
				return;
			case EEibDataPoint.DPT_StatusRHC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusRHC", "21.102", 21, 102, 8);
				return;
			case EEibDataPoint.DPT_StatusSDHWC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusSDHWC", "21.103", 21, 103, 8);
				return;
			case EEibDataPoint.DPT_FuelTypeSet:
				dataPoint = new EIB_DATA(dp, "DPT_FuelTypeSet", "21.104", 21, 104, 8);
				return;
			case EEibDataPoint.DPT_StatusRCC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusRCC", "21.105", 21, 105, 8);
				return;
			case EEibDataPoint.DPT_StatusAHU:
				dataPoint = new EIB_DATA(dp, "DPT_StatusAHU", "21.106", 21, 106, 8);
				return;
			case EEibDataPoint.DPT_RF_ModeInfo:
				dataPoint = new EIB_DATA(dp, "DPT_RF_ModeInfo", "21.1000", 21, 1000, 8);
				return;
			case EEibDataPoint.DPT_RF_FilterInfo:
				dataPoint = new EIB_DATA(dp, "DPT_RF_FilterInfo", "21.1001", 21, 1001, 8);
				return;
			// Main 22 has two entries, 22.100 and 22.1000, and both pass 16 as the final argument.
			case EEibDataPoint.DPT_StatusDHWC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusDHWC", "22.100", 22, 100, 16);
				return;
			case EEibDataPoint.DPT_Media:
				dataPoint = new EIB_DATA(dp, "DPT_Media", "22.1000", 22, 1000, 16);
				return;
			// Main 23 passes 2 as the final argument, the same value main 2 uses. Its subs are 1,
			// 2, 3 and 102.
			case EEibDataPoint.DPT_OnOffAction:
				dataPoint = new EIB_DATA(dp, "DPT_OnOffAction", "23.001", 23, 1, 2);
				return;
			case EEibDataPoint.DPT_Alarm_Reaction:
				dataPoint = new EIB_DATA(dp, "DPT_Alarm_Reaction", "23.002", 23, 2, 2);
				return;
			case EEibDataPoint.DPT_UpDown_Action:
				dataPoint = new EIB_DATA(dp, "DPT_UpDown_Action", "23.003", 23, 3, 2);
				return;
			case EEibDataPoint.DPT_HVAC_PB_Action:
				dataPoint = new EIB_DATA(dp, "DPT_HVAC_PB_Action", "23.102", 23, 102, 2);
				return;
			// This is the only case in the table with a negative final argument, -1. Code that
			// reads that argument cannot assume it is positive for every descriptor GetDPT
			// returns.
			case EEibDataPoint.DPT_VarString_8859_1:
				dataPoint = new EIB_DATA(dp, "DPT_VarString_8859_1", "24.001", 24, 1, -1);
				return;
			// Main 25 has a single four-digit sub, giving "25.1000", and main 26 follows with
			// 26.001. Both pass 8 as the final argument.
			case EEibDataPoint.DPT_DoubleNibble:
				dataPoint = new EIB_DATA(dp, "DPT_DoubleNibble", "25.1000", 25, 1000, 8);
				return;
			case EEibDataPoint.DPT_SceneInfo:
				dataPoint = new EIB_DATA(dp, "DPT_SceneInfo", "26.001", 26, 1, 8);
				return;
			// From here on the main numbers jump into the 200 range, and many names end in _Z. The
			// identifier still follows the same rule: main 200, sub 100 gives "200.100".
			case EEibDataPoint.DPT_Heat_Cool_Z:
				dataPoint = new EIB_DATA(dp, "DPT_Heat_Cool_Z", "200.100", 200, 100, 16);
				return;
			// Main 201 has subs 100, 102, 104, 105, 107, 108 and 109. All pass 16 as the final
			// argument, the same as mains 200 and 202.
			case EEibDataPoint.DPT_HVACMode_Z:
				dataPoint = new EIB_DATA(dp, "DPT_HVACMode_Z", "201.100", 201, 100, 16);
				return;
			case EEibDataPoint.DPT_DHWMode_Z:
				dataPoint = new EIB_DATA(dp, "DPT_DHWMode_Z", "201.102", 201, 102, 16);
				return;
			case EEibDataPoint.DPT_HVACContrMode_Z:
				dataPoint = new EIB_DATA(dp, "DPT_HVACContrMode_Z", "201.104", 201, 104, 16);
				return;
			case EEibDataPoint.DPT_EnableH_Cstage_Z:
				dataPoint = new EIB_DATA(dp, "DPT_EnableH_Cstage_Z", "201.105", 201, 105, 16);
				return;
			case EEibDataPoint.DPT_BuildingMode_Z:
				dataPoint = new EIB_DATA(dp, "DPT_BuildingMode_Z", "201.107", 201, 107, 16);
				return;
			case EEibDataPoint.DPT_OccMode_Z:
				dataPoint = new EIB_DATA(dp, "DPT_OccMode_Z", "201.108", 201, 108, 16);
				return;
			case EEibDataPoint.DPT_HVACEmergMode_Z:
				dataPoint = new EIB_DATA(dp, "DPT_HVACEmergMode_Z", "201.109", 201, 109, 16);
				return;
			case EEibDataPoint.DPT_RelValue_Z:
				dataPoint = new EIB_DATA(dp, "DPT_RelValue_Z", "202.001", 202, 1, 16);
				return;
			case EEibDataPoint.DPT_UCountValue8_Z:
				dataPoint = new EIB_DATA(dp, "DPT_UCountValue8_Z", "202.002", 202, 2, 16);
				return;
			// Main 203 holds fourteen entries from 203.002 to 203.104. All pass 24 as the final
			// argument, which differs from neighbouring main 202's 16.
			case EEibDataPoint.DPT_TimePeriodMsec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodMsec_Z", "203.002", 203, 2, 24);
				return;
			case EEibDataPoint.DPT_TimePeriod10Msec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriod10Msec_Z", "203.003", 203, 3, 24);
				return;
			case EEibDataPoint.DPT_TimePeriod100Msec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriod100Msec_Z", "203.004", 203, 4, 24);
				return;
			case EEibDataPoint.DPT_TimePeriodSec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodSec_Z", "203.005", 203, 5, 24);
				return;
			case EEibDataPoint.DPT_TimePeriodMin_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodMin_Z", "203.006", 203, 6, 24);
				return;
			case EEibDataPoint.DPT_TimePeriodHrs_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TimePeriodHrs_Z", "203.007", 203, 7, 24);
				return;
			case EEibDataPoint.DPT_UFlowRateLiter_h_Z:
				dataPoint = new EIB_DATA(dp, "DPT_UFlowRateLiter_h_Z", "203.011", 203, 11, 24);
				return;
			case EEibDataPoint.DPT_UCountValue16_Z:
				dataPoint = new EIB_DATA(dp, "DPT_UCountValue16_Z", "203.012", 203, 12, 24);
				return;
			case EEibDataPoint.DPT_UElCurrent_A_Z:
				dataPoint = new EIB_DATA(dp, "DPT_UElCurrent_A_Z", "203.013", 203, 13, 24);
				return;
			case EEibDataPoint.DPT_PowerKW_Z:
				dataPoint = new EIB_DATA(dp, "DPT_PowerKW_Z", "203.014", 203, 14, 24);
				return;
			case EEibDataPoint.DPT_AtmPressureAbs_Z:
				dataPoint = new EIB_DATA(dp, "DPT_AtmPressureAbs_Z", "203.015", 203, 15, 24);
				return;
			case EEibDataPoint.DPT_HVACAirQual_Z:
				dataPoint = new EIB_DATA(dp, "DPT_HVACAirQual_Z", "203.100", 203, 100, 24);
				return;
			case EEibDataPoint.DPT_WindSpeed_Z:
				dataPoint = new EIB_DATA(dp, "DPT_WindSpeed_Z", "203.101", 203, 101, 24);
				return;
			case EEibDataPoint.DPT_SunIntensity_Z:
				dataPoint = new EIB_DATA(dp, "DPT_SunIntensity_Z", "203.102", 203, 102, 24);
				return;
			case EEibDataPoint.DPT_HVACAirFlowAbs_Z:
				dataPoint = new EIB_DATA(dp, "DPT_HVACAirFlowAbs_Z", "203.104", 203, 104, 24);
				return;
			// Main 204 has one entry with 16 as the final argument. Main 205 follows with nine
			// entries, all passing 24.
			case EEibDataPoint.DPT_RelSignedValue_Z:
				dataPoint = new EIB_DATA(dp, "DPT_RelSignedValue_Z", "204.001", 204, 1, 16);
				return;
			case EEibDataPoint.DPT_DeltaTimeMsec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeMsec_Z", "205.002", 205, 2, 24);
				return;
			case EEibDataPoint.DPT_DeltaTime10Msec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTime10Msec_Z", "205.003", 205, 3, 24);
				return;
			case EEibDataPoint.DPT_DeltaTime100Msec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTime100Msec_Z", "205.004", 205, 4, 24);
				return;
			case EEibDataPoint.DPT_DeltaTimeSec_Z:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeSec_Z", "205.005", 205, 5, 24);
				return;
			case EEibDataPoint.DPT_DeltaTimeMin_Z:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeMin_Z", "205.006", 205, 6, 24);
				return;
			case EEibDataPoint.DPT_DeltaTimeHrs_Z:
				dataPoint = new EIB_DATA(dp, "DPT_DeltaTimeHrs_Z", "205.007", 205, 7, 24);
				return;
			case EEibDataPoint.DPT_TempHVACAbs_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TempHVACAbs_Z", "205.100", 205, 100, 24);
				return;
			case EEibDataPoint.DPT_TempHVACRel_Z:
				dataPoint = new EIB_DATA(dp, "DPT_TempHVACRel_Z", "205.101", 205, 101, 24);
				return;
			case EEibDataPoint.DPT_HVACAirFlowRel_Z:
				dataPoint = new EIB_DATA(dp, "DPT_HVACAirFlowRel_Z", "205.102", 205, 102, 24);
				return;
			// Main 206 has subs 100, 102, 104 and 105. All pass 24 as the final argument.
			case EEibDataPoint.DPT_HVACModeNext:
				dataPoint = new EIB_DATA(dp, "DPT_HVACModeNext", "206.100", 206, 100, 24);
				return;
			case EEibDataPoint.DPT_DHWModeNext:
				dataPoint = new EIB_DATA(dp, "DPT_DHWModeNext", "206.102", 206, 102, 24);
				return;
			case EEibDataPoint.DPT_OccModeNext:
				dataPoint = new EIB_DATA(dp, "DPT_OccModeNext", "206.104", 206, 104, 24);
				return;
			case EEibDataPoint.DPT_BuildingModeNext:
				dataPoint = new EIB_DATA(dp, "DPT_BuildingModeNext", "206.105", 206, 105, 24);
				return;
			// Main 207 passes 16 as the final argument. The next main in the switch is 209, so no
			// 208 identifiers come from this table.
			case EEibDataPoint.DPT_StatusBUC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusBUC", "207.100", 207, 100, 16);
				return;
			case EEibDataPoint.DPT_LockSign:
				dataPoint = new EIB_DATA(dp, "DPT_LockSign", "207.101", 207, 101, 16);
				return;
			case EEibDataPoint.DPT_ValueDemBOC:
				dataPoint = new EIB_DATA(dp, "DPT_ValueDemBOC", "207.102", 207, 102, 16);
				return;
			case EEibDataPoint.DPT_ActPosDemAbs:
				dataPoint = new EIB_DATA(dp, "DPT_ActPosDemAbs", "207.104", 207, 104, 16);
				return;
			case EEibDataPoint.DPT_StatusAct:
				dataPoint = new EIB_DATA(dp, "DPT_StatusAct", "207.105", 207, 105, 16);
				return;
			// Main 209 has four entries, subs 100 to 103, and each passes 24 as the final
			// argument.
			case EEibDataPoint.DPT_StatusHPM:
				dataPoint = new EIB_DATA(dp, "DPT_StatusHPM", "209.100", 209, 100, 24);
				return;
			case EEibDataPoint.DPT_TempRoomDemAbs:
				dataPoint = new EIB_DATA(dp, "DPT_TempRoomDemAbs", "209.101", 209, 101, 24);
				return;
			case EEibDataPoint.DPT_StatusCPM:
				dataPoint = new EIB_DATA(dp, "DPT_StatusCPM", "209.102", 209, 102, 24);
				return;
			case EEibDataPoint.DPT_StatusWTC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusWTC", "209.103", 209, 103, 24);
				return;
			// Mains 210 through 216 each use their own final argument: 32, 16, 48, 64, 32, 40 and
			// 40. Neighbouring mains therefore do not predict the value.
			case EEibDataPoint.DPT_TempFlowWaterDemAbs:
				dataPoint = new EIB_DATA(dp, "DPT_TempFlowWaterDemAbs", "210.100", 210, 100, 32);
				return;
			case EEibDataPoint.DPT_EnergyDemWater:
				dataPoint = new EIB_DATA(dp, "DPT_EnergyDemWater", "211.100", 211, 100, 16);
				return;
			case EEibDataPoint.DPT_TempRoomSetpSetShift_3_:
				dataPoint = new EIB_DATA(dp, "DPT_TempRoomSetpSetShift_3_", "212.100", 212, 100, 48);
				return;
			case EEibDataPoint.DPT_TempRoomSetpSet_4_:
				dataPoint = new EIB_DATA(dp, "DPT_TempRoomSetpSet_4_", "213.100", 213, 100, 64);
				return;
			case EEibDataPoint.DPT_TempDHWSetpSet_4_:
				dataPoint = new EIB_DATA(dp, "DPT_TempDHWSetpSet_4_", "213.101", 213, 101, 64);
				return;
			case EEibDataPoint.DPT_PowerFlowWaterDemHPM:
				dataPoint = new EIB_DATA(dp, "DPT_PowerFlowWaterDemHPM", "214.100", 214, 100, 32);
				return;
			case EEibDataPoint.DPT_PowerFlowWaterDemCPM:
				dataPoint = new EIB_DATA(dp, "DPT_PowerFlowWaterDemCPM", "214.101", 214, 101, 32);
				return;
			case EEibDataPoint.DPT_StatusBOC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusBOC", "215.100", 215, 100, 40);
				return;
			case EEibDataPoint.DPT_StatusCC:
				dataPoint = new EIB_DATA(dp, "DPT_StatusCC", "215.101", 215, 101, 40);
				return;
			case EEibDataPoint.DPT_SpecHeatProd:
				dataPoint = new EIB_DATA(dp, "DPT_SpecHeatProd", "216.100", 216, 100, 40);
				return;
			// Main 217 passes 16 as the final argument and main 218 passes 40. Each has a single
			// sub-1 entry.
			case EEibDataPoint.DPT_Version:
				dataPoint = new EIB_DATA(dp, "DPT_Version", "217.001", 217, 1, 16);
				return;
			case EEibDataPoint.DPT_VolumeLiter_Z:
				dataPoint = new EIB_DATA(dp, "DPT_VolumeLiter_Z", "218.001", 218, 1, 40);
				return;
			// Mains 219 to 225 again vary the final argument: 48, 32, 48, 48, 24, 48 and 24. Only
			// 222 and 225 hold more than one entry.
			case EEibDataPoint.DPT_AlarmInfo:
				dataPoint = new EIB_DATA(dp, "DPT_AlarmInfo", "219.001", 219, 1, 48);
				return;
			case EEibDataPoint.DPT_TempHVACAbsNext:
				dataPoint = new EIB_DATA(dp, "DPT_TempHVACAbsNext", "220.100", 220, 100, 32);
				return;
			case EEibDataPoint.DPT_SerNum:
				dataPoint = new EIB_DATA(dp, "DPT_SerNum", "221.001", 221, 1, 48);
				return;
			case EEibDataPoint.DPT_TempRoomSetpSetF16_3_:
				dataPoint = new EIB_DATA(dp, "DPT_TempRoomSetpSetF16_3_", "222.100", 222, 100, 48);
				return;
			case EEibDataPoint.DPT_TempRoomSetpSetShiftF16_3_:
				dataPoint = new EIB_DATA(dp, "DPT_TempRoomSetpSetShiftF16_3_", "222.101", 222, 101, 48);
				return;
			case EEibDataPoint.DPT_EnergyDemAir:
				dataPoint = new EIB_DATA(dp, "DPT_EnergyDemAir", "223.100", 223, 100, 24);
				return;
			case EEibDataPoint.DPT_TempSupplyAirSetpSet:
				dataPoint = new EIB_DATA(dp, "DPT_TempSupplyAirSetpSet", "224.100", 224, 100, 48);
				return;
			case EEibDataPoint.DPT_ScalingSpeed:
				dataPoint = new EIB_DATA(dp, "DPT_ScalingSpeed", "225.001", 225, 1, 24);
				return;
			case EEibDataPoint.DPT_Scaling_Step_Time:
				dataPoint = new EIB_DATA(dp, "DPT_Scaling_Step_Time", "225.002", 225, 2, 24);
				return;
			// Main 229 passes 48 as the final argument. After 225 the main numbers skip straight
			// to 229.
			case EEibDataPoint.DPT_MeteringValue:
				dataPoint = new EIB_DATA(dp, "DPT_MeteringValue", "229.001", 229, 1, 48);
				return;
			// This is the last case: main 230 with a four-digit sub gives "230.1000" and passes 64
			// as the final argument.
			case EEibDataPoint.DPT_MBus_Address:
				dataPoint = new EIB_DATA(dp, "DPT_MBus_Address", "230.1000", 230, 1000, 64);
				return;
			// An unmatched dp leaves dataPoint unassigned instead of throwing. Callers, including
			// GetDPT, cannot tell a bad value from a valid one by the constructor alone and have
			// to inspect the returned descriptor.
			default:
				return;
			}
		}

		/// <summary>
		/// Returns the descriptor picked in the constructor. If the constructor hit the default
		/// branch, this is the default value of EIB_DATA.
		/// </summary>
		public EIB_DATA GetData => dataPoint;

		/// <summary>
		/// Returns every descriptor in one array, ordered by the integer value of the enum. Slot k
		/// holds the descriptor for the integer k + 1 cast to EEibDataPoint, so slot 0 corresponds
		/// to 1 and slot 294 to 295.
		/// </summary>
		public static EIB_DATA[] GetDPT()
		{
			// The array is built only when the static field is still null, so the loop of 295
			// constructor calls runs on the first call only. Every call after that skips straight
			// to the return.
			if (allDP == null)
			{
				// The length matches the 295 cases in the constructor. A case added there is not
				// picked up here unless this length and the loop bound below are raised together.
				allDP = new EIB_DATA[295];
				// The loop runs from 1 up to but not including 296, covering 295 integers. It
				// starts at 1 and not 0, so the slot index is i - 1: for i = 1 it writes slot 0,
				// and for i = 295 it writes slot 294.
				for (int i = 1; i < 296; i++)
				{
					// The ref local aliases the array element itself, so the assignment below
					// writes straight into allDP[i - 1] and not into a separate variable.
					ref EIB_DATA ptr = ref allDP[i - 1];
					// A temporary EibDataPoint is built only to run the switch. Its descriptor is
					// kept and the instance is discarded. An integer that casts to an enum value
					// with no case leaves this slot holding the default value of EIB_DATA.
					ptr = new EibDataPoint((EEibDataPoint)i).GetData;
				}
			}
			// The same array object is returned on every call, so all callers share it. A caller
			// that writes into an element changes what later calls to GetDPT return.
			return allDP;
		}

		/// <summary>
		/// This is the lazily filled cache behind GetDPT. It stays null until the first call and is
		/// never reset or replaced after that.
		/// </summary>
		private static EIB_DATA[] allDP = null;

		/// <summary>
		/// Holds the descriptor the constructor selected, and GetData returns it. It is written at
		/// most once, inside the switch, and stays at its default value when dp matches no case.
		/// </summary>
		private EIB_DATA dataPoint;
	}
}
