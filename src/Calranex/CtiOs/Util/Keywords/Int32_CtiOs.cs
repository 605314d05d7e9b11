/*
 * Gives each keyword name in this namespace its own integer, for code that works with a number per
 * keyword rather than a name. Two members are compile-time constants: -1 for an unknown keyword
 * and 0 for the first real one. Every other member is a static readonly int set to the field
 * declared just before it plus one, starting from a literal 1. The runtime runs these initializers
 * in declaration order when the type is first used, so the chain fills in 1, 2, 3 and so on up to
 * 760 for the last field. Nothing changes after that, and callers need no particular order of
 * calls.
 */
namespace Calranex.CtiOs.Util.Keywords
{
	/// <summary>
	/// The class holds no instance data and its only constructor is empty, so an instance offers
	/// nothing that the static members don't. Callers read every value through the type name; for
	/// example, Int32_CtiOs.ekwAgentID yields 367.
	/// </summary>
	public class Int32_CtiOs
	{
		/// <summary>
		/// Runs no code at all. The static fields are set by the type initializer, not here, so
		/// constructing an object neither sets nor resets any keyword number.
		/// </summary>
		public Int32_CtiOs()
		{
		}

		/// <summary>
		/// Held at -1, below the 0 through 760 span that the other fields occupy, so a failed
		/// lookup can return it without colliding with any real keyword. As a const it is copied
		/// into callers at compile time and can be a switch case label or part of other constant
		/// expressions. A change here reaches other assemblies only when they are rebuilt.
		/// </summary>
		public const int ekwUnknownKeyword=-1;
		/// <summary>
		/// The first real keyword is 0, which is also the default value of an unassigned int field
		/// or array slot. Such a slot therefore reads as this keyword, not as ekwUnknownKeyword.
		/// Like the field above it is const and inlined into callers, unlike every field below it.
		/// </summary>
		public const int ekwInvokeID=0;
		
		/// <summary>
		/// The chain starts here with a literal 1, directly after ekwInvokeID's 0, so the numbers
		/// run without a gap. From here on each member is static readonly: its value is fixed once
		/// when the type initializes and is read at run time. These fields therefore cannot be case
		/// labels, attribute arguments or const initializers, and callers compare against them with
		/// ordinary expressions.
		/// </summary>
		public static readonly int ekwVersionNumber = 1;
		/// <summary>
		/// Each field is its predecessor plus one, so ekwIdleTimeout is 2 and ekwPeripheralID is 3.
		/// This works only because C# runs static field initializers in the order they are written.
		/// If this line were moved above ekwVersionNumber, it would read that field while it is
		/// still 0 and take 1, duplicating ekwVersionNumber's number with no compile error.
		/// </summary>
		public static readonly int ekwIdleTimeout = ekwVersionNumber + 1;
		public static readonly int ekwPeripheralID = ekwIdleTimeout + 1;
		public static readonly int ekwServiceMask = ekwPeripheralID + 1;
		public static readonly int ekwCallMsgMask = ekwServiceMask + 1;
		public static readonly int ekwAgentStateMask = ekwCallMsgMask + 1;
		/// <summary>
		/// ekwReserved is an ordinary link in the chain and takes its own slot. Counting from
		/// ekwVersionNumber at 1 through IdleTimeout 2, PeripheralID 3, ServiceMask 4, CallMsgMask
		/// 5 and AgentStateMask 6, it lands on 7, so ekwPGStatus below is 8.
		/// </summary>
		public static readonly int ekwReserved = ekwAgentStateMask + 1;
		public static readonly int ekwPGStatus = ekwReserved + 1;
		public static readonly int ekwPeripheralType = ekwPGStatus + 1;
		/// <summary>
		/// ekwAgentState is 10. Inserting a new field anywhere in the chain renumbers that field
		/// and every one after it by one: with an insertion here, ekwStatus would move from 11 to
		/// 12 and ekwKeywordEnd from 760 to 761. The chain stays self-consistent, but any copy of
		/// these numbers kept outside the running program would stop matching. Appending new names
		/// just before ekwKeywordEnd leaves existing values where they are.
		/// </summary>
		public static readonly int ekwAgentState = ekwPeripheralType + 1;
		public static readonly int ekwStatus = ekwAgentState + 1;
		public static readonly int ekwNumCTIClients = ekwStatus + 1;
		public static readonly int ekwConnectionCallID = ekwNumCTIClients + 1;
		public static readonly int ekwCallType = ekwConnectionCallID + 1;
		/// <summary>
		/// ekwConnectionDeviceIDType is 15, while ekwConnectionDeviceID, declared far below, is
		/// 388. Fields whose names look paired are not kept next to each other, so no fixed offset
		/// turns one of them into the other.
		/// </summary>
		public static readonly int ekwConnectionDeviceIDType = ekwCallType + 1;
		public static readonly int ekwServiceNumber = ekwConnectionDeviceIDType + 1;
		public static readonly int ekwServiceID = ekwServiceNumber + 1;
		public static readonly int ekwAlertingDeviceType = ekwServiceID + 1;
		public static readonly int ekwCallingDeviceType = ekwAlertingDeviceType + 1;
		public static readonly int ekwCalledDeviceType = ekwCallingDeviceType + 1;
		public static readonly int ekwLastRedirectDeviceType = ekwCalledDeviceType + 1;
		public static readonly int ekwLocalConnectionState = ekwLastRedirectDeviceType + 1;
		public static readonly int ekwEventCause = ekwLocalConnectionState + 1;
		/// <summary>
		/// ekwSkillGroupNumber is 24 and ekwSkillGroupID is 25. The ekwFltSkillGroupNumber and
		/// ekwFltSkillGroupID fields further down are separate keys at 414 and 415, so a comparison
		/// against one pair never matches the other.
		/// </summary>
		public static readonly int ekwSkillGroupNumber = ekwEventCause + 1;
		public static readonly int ekwSkillGroupID = ekwSkillGroupNumber + 1;
		public static readonly int ekwAnsweringDeviceType = ekwSkillGroupID + 1;
		public static readonly int ekwHoldingDeviceType = ekwAnsweringDeviceType + 1;
		public static readonly int ekwRetrievingDeviceType = ekwHoldingDeviceType + 1;
		public static readonly int ekwReleasingDeviceType = ekwRetrievingDeviceType + 1;
		public static readonly int ekwFailingDeviceType = ekwReleasingDeviceType + 1;
		public static readonly int ekwPrimaryDeviceIDType = ekwFailingDeviceType + 1;
		public static readonly int ekwPrimaryCallID = ekwPrimaryDeviceIDType + 1;
		/// <summary>
		/// ekwNumParties is 33, between ekwPrimaryCallID at 32 and ekwSecondaryDeviceIDType at 34.
		/// Moving any of these three would change all later numbers, so new fields belong at the
		/// end of the chain instead.
		/// </summary>
		public static readonly int ekwNumParties = ekwPrimaryCallID + 1;
		public static readonly int ekwSecondaryDeviceIDType = ekwNumParties + 1;
		public static readonly int ekwSecondaryCallID = ekwSecondaryDeviceIDType + 1;
		public static readonly int ekwControllerDeviceType = ekwSecondaryCallID + 1;
		public static readonly int ekwAddedPartyDeviceType = ekwControllerDeviceType + 1;
		public static readonly int ekwTransferringDeviceType = ekwAddedPartyDeviceType + 1;
		public static readonly int ekwTransferredDeviceType = ekwTransferringDeviceType + 1;
		public static readonly int ekwDivertingDeviceType = ekwTransferredDeviceType + 1;
		/// <summary>
		/// ekwStateDuration is 41. Its count runs through the whole run of device-type fields
		/// above, which start at ekwAlertingDeviceType 18 and end at ekwDivertingDeviceType 40.
		/// </summary>
		public static readonly int ekwStateDuration = ekwDivertingDeviceType + 1;
		public static readonly int ekwQueueDeviceType = ekwStateDuration + 1;
		public static readonly int ekwNumQueued = ekwQueueDeviceType + 1;
		public static readonly int ekwSystemEventID = ekwNumQueued + 1;
		/// <summary>
		/// The three ekwSystemEventArg fields are 45, 46 and 47, in that order. A loop from
		/// ekwSystemEventArg1 to ekwSystemEventArg3 inclusive visits exactly these three, but only
		/// while nothing is inserted between them. ekwSystemEventID, just above, is 44.
		/// </summary>
		public static readonly int ekwSystemEventArg1 = ekwSystemEventID + 1;
		public static readonly int ekwSystemEventArg2 = ekwSystemEventArg1 + 1;
		public static readonly int ekwSystemEventArg3 = ekwSystemEventArg2 + 1;
		/// <summary>
		/// ekwLineHandle is 48 and ekwLineType is 49. The ekwFltLineHandle and ekwFltLineType
		/// fields much further down are different keys at 425 and 426.
		/// </summary>
		public static readonly int ekwLineHandle = ekwSystemEventArg3 + 1;
		public static readonly int ekwLineType = ekwLineHandle + 1;
		public static readonly int ekwNewConnectionCallID = ekwLineType + 1;
		public static readonly int ekwNewConnectionDeviceIDType = ekwNewConnectionCallID + 1;
		public static readonly int ekwSkillGroupPriority = ekwNewConnectionDeviceIDType + 1;
		public static readonly int ekwObjectState = ekwSkillGroupPriority + 1;
		public static readonly int ekwTrunkUsedDeviceType = ekwObjectState + 1;
		public static readonly int ekwFailureCode = ekwTrunkUsedDeviceType + 1;
		public static readonly int ekwNumSkillGroups = ekwFailureCode + 1;
		public static readonly int ekwEventReasonCode = ekwNumSkillGroups + 1;
		public static readonly int ekwActiveConnectionCallID = ekwEventReasonCode + 1;
		public static readonly int ekwActiveConnectionDeviceIDType = ekwActiveConnectionCallID + 1;
		public static readonly int ekwActiveConnectionDeviceID = ekwActiveConnectionDeviceIDType + 1;
		/// <summary>
		/// ekwOtherConnectiomCallID is 61, and the next field names it directly, so
		/// ekwOtherConnectionDeviceID gets 62. The compiler resolves the chain by name, so renaming
		/// this field means renaming that reference as well.
		/// </summary>
		public static readonly int ekwOtherConnectiomCallID = ekwActiveConnectionDeviceID + 1;
		public static readonly int ekwOtherConnectionDeviceID = ekwOtherConnectiomCallID + 1;
		public static readonly int ekwOtherConnectionDeviceIDType = ekwOtherConnectionDeviceID + 1;
		public static readonly int ekwHeldConnectionCallID = ekwOtherConnectionDeviceIDType + 1;
		public static readonly int ekwHeldConnectionDeviceID = ekwHeldConnectionCallID + 1;
		public static readonly int ekwHeldConnectionDeviceIDType = ekwHeldConnectionDeviceID + 1;
		public static readonly int ekwCallPlacementType = ekwHeldConnectionDeviceIDType + 1;
		public static readonly int ekwCallMannerType = ekwCallPlacementType + 1;
		public static readonly int ekwConsultType = ekwCallMannerType + 1;
		public static readonly int ekwFacilityType = ekwConsultType + 1;
		public static readonly int ekwPriority = ekwFacilityType + 1;
		public static readonly int ekwPostRoute = ekwPriority + 1;
		public static readonly int ekwReservation = ekwPostRoute + 1;
		public static readonly int ekwAlertRings = ekwReservation + 1;
		public static readonly int ekwAlertCallerFirst = ekwAlertRings + 1;
		/// <summary>
		/// ekwAnsweringMachine is 76. It has no link to ekwAnsweringDeviceType at 26 or
		/// ekwAnsweringDeviceID at 393; each keyword's number comes from its position alone.
		/// </summary>
		public static readonly int ekwAnsweringMachine = ekwAlertCallerFirst + 1;
		public static readonly int ekwAllocationState = ekwAnsweringMachine + 1;
		public static readonly int ekwTypeOfDevice = ekwAllocationState + 1;
		public static readonly int ekwClassOfDevice = ekwTypeOfDevice + 1;
		public static readonly int ekwNumLines = ekwClassOfDevice + 1;
		public static readonly int ekwNumCallDevices = ekwNumLines + 1;
		public static readonly int ekwNumCalls = ekwNumCallDevices + 1;
		public static readonly int ekwToneDuration = ekwNumCalls + 1;
		public static readonly int ekwPauseDuration = ekwToneDuration + 1;
		public static readonly int ekwSkillGroupState = ekwPauseDuration + 1;
		public static readonly int ekwQueryDeviceDataType = ekwSkillGroupState + 1;
		public static readonly int ekwPeripheralErrorCode = ekwQueryDeviceDataType + 1;
		/// <summary>
		/// ekwAgentWorkMode is 88. The next two fields, ekwMonitorID at 89 and
		/// ekwMonitoredDeviceType at 90, are unrelated to ekwMonitoredDeviceID, which is 438.
		/// </summary>
		public static readonly int ekwAgentWorkMode = ekwPeripheralErrorCode + 1;
		public static readonly int ekwMonitorID = ekwAgentWorkMode + 1;
		public static readonly int ekwMonitoredDeviceType = ekwMonitorID + 1;
		public static readonly int ekwCallOption = ekwMonitoredDeviceType + 1;
		public static readonly int ekwDestinationCountry = ekwCallOption + 1;
		public static readonly int ekwAnswerDetectMode = ekwDestinationCountry + 1;
		public static readonly int ekwAnswerDetectTime = ekwAnswerDetectMode + 1;
		public static readonly int ekwAnswerDetectControl1 = ekwAnswerDetectTime + 1;
		public static readonly int ekwAnswerDetectControl2 = ekwAnswerDetectControl1 + 1;
		/// <summary>
		/// ekwClientPort is 97 and ekwSessionID is 98. ekwCurrentPort, ekwPortA and ekwPortB below
		/// are separate keys at 517, 531 and 532.
		/// </summary>
		public static readonly int ekwClientPort = ekwAnswerDetectControl2 + 1;
		public static readonly int ekwSessionID = ekwClientPort + 1;
		public static readonly int ekwServicesGranted = ekwSessionID + 1;
		public static readonly int ekwPeripheralOnline = ekwServicesGranted + 1;
		public static readonly int ekwDistribution = ekwPeripheralOnline + 1;
		/// <summary>
		/// ekwCallsQNow is 102. It begins a long run of statistics keywords whose names end in Now,
		/// ToHalf, Today and Session. Their numbers follow the written order, not the name pattern:
		/// ekwAvailTimeToHalf, three fields later, is 105.
		/// </summary>
		public static readonly int ekwCallsQNow = ekwDistribution + 1;
		public static readonly int ekwCallsQTimeNow = ekwCallsQNow + 1;
		public static readonly int ekwLongestCallQNow = ekwCallsQTimeNow + 1;
		/// <summary>
		/// The ToHalf run spans twenty fields, from ekwAvailTimeToHalf at 105 to
		/// ekwLongestCallQHalf at 124. Any field added inside it would push the Today run and
		/// everything after it up by one.
		/// </summary>
		public static readonly int ekwAvailTimeToHalf = ekwLongestCallQNow + 1;
		public static readonly int ekwLoggedOnTimeToHalf = ekwAvailTimeToHalf + 1;
		public static readonly int ekwNotReadyTimetoHalf = ekwLoggedOnTimeToHalf + 1;
		public static readonly int ekwAgentOutCallsToHalf = ekwNotReadyTimetoHalf + 1;
		public static readonly int ekwAgentOutCallsTalkTimeToHalf = ekwAgentOutCallsToHalf + 1;
		public static readonly int ekwAgentOutCallsTimeToHalf = ekwAgentOutCallsTalkTimeToHalf + 1;
		public static readonly int ekwAgentOutCallsHeldToHalf = ekwAgentOutCallsTimeToHalf + 1;
		public static readonly int ekwAgentOutCallsHeldTimeToHalf = ekwAgentOutCallsHeldToHalf + 1;
		public static readonly int ekwHandledCallsToHalf = ekwAgentOutCallsHeldTimeToHalf + 1;
		public static readonly int ekwHandledCallsTalkTimeToHalf = ekwHandledCallsToHalf + 1;
		public static readonly int ekwHandledCallsTimeToHalf = ekwHandledCallsTalkTimeToHalf + 1;
		public static readonly int ekwIncomingCallsHeldToHalf = ekwHandledCallsTimeToHalf + 1;
		public static readonly int ekwIncomingCallsHeldTimeToHalf = ekwIncomingCallsHeldToHalf + 1;
		public static readonly int ekwInternalCallsRcvdToHalf = ekwIncomingCallsHeldTimeToHalf + 1;
		public static readonly int ekwInternalCallsRcvdTimeToHalf = ekwInternalCallsRcvdToHalf + 1;
		public static readonly int ekwInternalCallsHeldToHalf = ekwInternalCallsRcvdTimeToHalf + 1;
		public static readonly int ekwInternalcallsHeldTimeToHalf = ekwInternalCallsHeldToHalf + 1;
		public static readonly int ekwCallsQHalf = ekwInternalcallsHeldTimeToHalf + 1;
		public static readonly int ekwCallsQTimeHalf = ekwCallsQHalf + 1;
		public static readonly int ekwLongestCallQHalf = ekwCallsQTimeHalf + 1;
		/// <summary>
		/// The Today run starts at 125, twenty positions after the ToHalf run. For example,
		/// ekwHandledCallsToHalf is 113 and ekwHandledCallsToday is 133. ekwInternalCallsRecvdToday
		/// here is 138, a separate key from ekwInternalCallsRcvdToday at 492.
		/// </summary>
		public static readonly int ekwAvailTimeToday = ekwLongestCallQHalf + 1;
		public static readonly int ekwLoggedOnTimeToday = ekwAvailTimeToday + 1;
		public static readonly int ekwNotReadyTimeToday = ekwLoggedOnTimeToday + 1;
		public static readonly int ekwAgentOutCallsToday = ekwNotReadyTimeToday + 1;
		public static readonly int ekwAgentOutCallsTalkTimeToday = ekwAgentOutCallsToday + 1;
		public static readonly int ekwAgentOutCallsTimeToday = ekwAgentOutCallsTalkTimeToday + 1;
		public static readonly int ekwAgentOutCallsHeldToday = ekwAgentOutCallsTimeToday + 1;
		public static readonly int ekwAgentOutCallsHeldTimeToday = ekwAgentOutCallsHeldToday + 1;
		public static readonly int ekwHandledCallsToday = ekwAgentOutCallsHeldTimeToday + 1;
		public static readonly int ekwHandledCallsTalkTimeToday = ekwHandledCallsToday + 1;
		public static readonly int ekwHandledCallsTimeToday = ekwHandledCallsTalkTimeToday + 1;
		public static readonly int ekwIncomingCallsHeldToday = ekwHandledCallsTimeToday + 1;
		public static readonly int ekwIncomingCallsHeldTimeToday = ekwIncomingCallsHeldToday + 1;
		public static readonly int ekwInternalCallsRecvdToday = ekwIncomingCallsHeldTimeToday + 1;
		public static readonly int ekwInternalCallsRecvdTimeToday = ekwInternalCallsRecvdToday + 1;
		public static readonly int ekwInternalCallsHeldToday = ekwInternalCallsRecvdTimeToday + 1;
		public static readonly int ekwInternalCallsHeldTimeToday = ekwInternalCallsHeldToday + 1;
		public static readonly int ekwCallsQToday = ekwInternalCallsHeldTimeToday + 1;
		public static readonly int ekwCallsQTimeToday = ekwCallsQToday + 1;
		public static readonly int ekwLongestCallQToday = ekwCallsQTimeToday + 1;
		/// <summary>
		/// The Session run starts at 145. The twenty-step offset from the Today run holds as far as
		/// ekwIncomingCallsHeldTimeSession at 157, which pairs with 137. After that the Session run
		/// follows its own list and ends at ekwInternalCallsHeldTimeSession, 163, so offsets
		/// between these runs cannot be relied on.
		/// </summary>
		public static readonly int ekwAvailTimeSession = ekwLongestCallQToday + 1;
		public static readonly int ekwLoggedOnTimeSession = ekwAvailTimeSession + 1;
		public static readonly int ekwNotReadyTimeSession = ekwLoggedOnTimeSession + 1;
		public static readonly int ekwAgentOutCallsSession = ekwNotReadyTimeSession + 1;
		public static readonly int ekwAgentOutCallsTalkTimeSession = ekwAgentOutCallsSession + 1;
		public static readonly int ekwAgentOutCallsTimeSession = ekwAgentOutCallsTalkTimeSession + 1;
		public static readonly int ekwAgentOutCallsHeldSession = ekwAgentOutCallsTimeSession + 1;
		public static readonly int ekwAgentOutCallsHeldTimeSession = ekwAgentOutCallsHeldSession + 1;
		public static readonly int ekwHandledCallsSession = ekwAgentOutCallsHeldTimeSession + 1;
		public static readonly int ekwHandledCallsTalkTimeSession = ekwHandledCallsSession + 1;
		public static readonly int ekwHandledCallsTimeSession = ekwHandledCallsTalkTimeSession + 1;
		public static readonly int ekwIncomingCallsHeldSession = ekwHandledCallsTimeSession + 1;
		public static readonly int ekwIncomingCallsHeldTimeSession = ekwIncomingCallsHeldSession + 1;
		public static readonly int ekwInternalCallsSession = ekwIncomingCallsHeldTimeSession + 1;
		public static readonly int ekwInternalCallsTimeSession = ekwInternalCallsSession + 1;
		/// <summary>
		/// ekwInternalCallsRecvdSession is 160, while ekwInternalCallsRcvdSession, declared near
		/// the end, is 494. The two names are different keys with different numbers, so code that
		/// uses one will not match values tagged with the other.
		/// </summary>
		public static readonly int ekwInternalCallsRecvdSession = ekwInternalCallsTimeSession + 1;
		public static readonly int ekwInternalCallsRcvdTimeSession = ekwInternalCallsRecvdSession + 1;
		public static readonly int ekwInternalCallsHeldSession = ekwInternalCallsRcvdTimeSession + 1;
		public static readonly int ekwInternalCallsHeldTimeSession = ekwInternalCallsHeldSession + 1;
		/// <summary>
		/// ekwInternalCallsToday is 164 and ekwInternalCallsTimeToday is 165. They come after the
		/// Session run, outside the Today run that spans 125 through 144.
		/// </summary>
		public static readonly int ekwInternalCallsToday = ekwInternalCallsHeldTimeSession + 1;
		public static readonly int ekwInternalCallsTimeToday = ekwInternalCallsToday + 1;
		/// <summary>
		/// ekwNumNamedVariables is 166 and ekwNumNamedArrays is 167. The next three AfterCallTime
		/// fields take 168, 169 and 170, apart from the other handled-call fields in the ToHalf,
		/// Today and Session runs.
		/// </summary>
		public static readonly int ekwNumNamedVariables = ekwInternalCallsTimeToday + 1;
		public static readonly int ekwNumNamedArrays = ekwNumNamedVariables + 1;
		public static readonly int ekwHandledCallsAfterCallTimeSession = ekwNumNamedArrays + 1;
		public static readonly int ekwHandledCallsAfterCallTimeToHalf = ekwHandledCallsAfterCallTimeSession + 1;
		public static readonly int ekwHandledCallsAfterCallTimeToday = ekwHandledCallsAfterCallTimeToHalf + 1;
		/// <summary>
		/// ekwMaxActiveCalls is 171, ekwMaxHeldCalls 172 and ekwMaxDevicesInConference 173.
		/// </summary>
		public static readonly int ekwMaxActiveCalls = ekwHandledCallsAfterCallTimeToday + 1;
		public static readonly int ekwMaxHeldCalls = ekwMaxActiveCalls + 1;
		public static readonly int ekwMaxDevicesInConference = ekwMaxHeldCalls + 1;
		public static readonly int ekwTransferConferenceSetup = ekwMaxDevicesInConference + 1;
		public static readonly int ekwCallEventsSupported = ekwTransferConferenceSetup + 1;
		public static readonly int ekwCallControlSupported = ekwCallEventsSupported + 1;
		public static readonly int ekwOtherFeaturesSupported = ekwCallControlSupported + 1;
		/// <summary>
		/// ekwCCTimestamp is 178 and ekwCallVariableMask is 179. ekwCallVariableMask sits far from
		/// the ten ekwCallVariable fields at 376 through 385.
		/// </summary>
		public static readonly int ekwCCTimestamp = ekwOtherFeaturesSupported + 1;
		public static readonly int ekwCallVariableMask = ekwCCTimestamp + 1;
		public static readonly int ekwCalledPartyDisposition = ekwCallVariableMask + 1;
		/// <summary>
		/// The agent-count run goes from ekwAgentsLoggedOn at 181 to ekwAgentsHold at 192, twelve
		/// consecutive keys. The ekwAgentsTalking fields for AutoOut, Preview and Reservation come
		/// much later, at 326, 327 and 328, so a range check from 181 to 192 does not include them.
		/// </summary>
		public static readonly int ekwAgentsLoggedOn = ekwCalledPartyDisposition + 1;
		public static readonly int ekwAgentsAvail = ekwAgentsLoggedOn + 1;
		public static readonly int ekwAgentsNotReady = ekwAgentsAvail + 1;
		public static readonly int ekwAgentsReady = ekwAgentsNotReady + 1;
		public static readonly int ekwAgentsTalkingIn = ekwAgentsReady + 1;
		public static readonly int ekwAgentsTalkingOu = ekwAgentsTalkingIn + 1;
		public static readonly int ekwAgentsTalkingOther = ekwAgentsTalkingOu + 1;
		public static readonly int ekwAgentsWorkNotReady = ekwAgentsTalkingOther + 1;
		public static readonly int ekwAgentsWorkReady = ekwAgentsWorkNotReady + 1;
		public static readonly int ekwAgentsBusyOther = ekwAgentsWorkReady + 1;
		public static readonly int ekwAgentsReserved = ekwAgentsBusyOther + 1;
		public static readonly int ekwAgentsHold = ekwAgentsReserved + 1;
		/// <summary>
		/// ekwAvailTimeTo is 193 and ekwLoggedOnTimeTo5 is 194. Names in this run end in either To
		/// or To5, but the number depends only on position, so a name alone does not show which run
		/// a field belongs to.
		/// </summary>
		public static readonly int ekwAvailTimeTo = ekwAgentsHold + 1;
		public static readonly int ekwLoggedOnTimeTo5 = ekwAvailTimeTo + 1;
		public static readonly int ekwNotReadyTimeTo5 = ekwLoggedOnTimeTo5 + 1;
		public static readonly int ekwAgentOutCallsTo = ekwNotReadyTimeTo5 + 1;
		public static readonly int ekwAgentOutCallsTalkTimeTo5 = ekwAgentOutCallsTo + 1;
		public static readonly int ekwAgentOutCallsTimeTo5 = ekwAgentOutCallsTalkTimeTo5 + 1;
		public static readonly int ekwAgentOutCallsHeldTo5 = ekwAgentOutCallsTimeTo5 + 1;
		public static readonly int ekwAgentOutCallsHeldTimeTo5 = ekwAgentOutCallsHeldTo5 + 1;
		public static readonly int ekwHandledCallsTo5 = ekwAgentOutCallsHeldTimeTo5 + 1;
		public static readonly int ekwHandledCallsTalkTimeTo5 = ekwHandledCallsTo5 + 1;
		/// <summary>
		/// ekwHandledCallsAfterCallTimeTo5, at 203, sits between the talk-time and time fields of
		/// this run. The ToHalf, Today and Session AfterCallTime fields were instead declared
		/// together at 168 to 170, so this run has one more field than its ToHalf counterpart.
		/// </summary>
		public static readonly int ekwHandledCallsAfterCallTimeTo5 = ekwHandledCallsTalkTimeTo5 + 1;
		public static readonly int ekwHandledCallsTimeTo5 = ekwHandledCallsAfterCallTimeTo5 + 1;
		public static readonly int ekwIncomingCallsHeldTo5 = ekwHandledCallsTimeTo5 + 1;
		public static readonly int ekwIncomingCallsHeldTimeTo5 = ekwIncomingCallsHeldTo5 + 1;
		public static readonly int ekwInternalCallsRcvdTo5 = ekwIncomingCallsHeldTimeTo5 + 1;
		public static readonly int ekwInternalCallsRcvdTimeTo5 = ekwInternalCallsRcvdTo5 + 1;
		public static readonly int ekwInternalCallsHeldTo5 = ekwInternalCallsRcvdTimeTo5 + 1;
		public static readonly int ekwInternalCallsHeldTimeTo5 = ekwInternalCallsHeldTo5 + 1;
		/// <summary>
		/// ekwCallsQ5 is 211, ekwCallsQTime5 is 212 and ekwLongestCallQ5 is 213, which closes the
		/// To5 run that began at 193.
		/// </summary>
		public static readonly int ekwCallsQ5 = ekwInternalCallsHeldTimeTo5 + 1;
		public static readonly int ekwCallsQTime5 = ekwCallsQ5 + 1;
		public static readonly int ekwLongestCallQ5 = ekwCallsQTime5 + 1;
		/// <summary>
		/// ekwSupervisoryAction is 214, ekwTeamID 215 and ekwNumberOfAgents 216. ekwListTeamID and
		/// ekwTeamUniqueID later are separate keys at 453 and 573.
		/// </summary>
		public static readonly int ekwSupervisoryAction = ekwLongestCallQ5 + 1;
		public static readonly int ekwTeamID = ekwSupervisoryAction + 1;
		public static readonly int ekwNumberOfAgents = ekwTeamID + 1;
		public static readonly int ekwConfigOperation = ekwNumberOfAgents + 1;
		public static readonly int ekwDirection = ekwConfigOperation + 1;
		/// <summary>
		/// ekwRTPType through ekwPayloadType take 219 to 223, five consecutive keys.
		/// </summary>
		public static readonly int ekwRTPType = ekwDirection + 1;
		public static readonly int ekwBitRate = ekwRTPType + 1;
		public static readonly int ekwEchoCancellation = ekwBitRate + 1;
		public static readonly int ekwPacketSize = ekwEchoCancellation + 1;
		public static readonly int ekwPayloadType = ekwPacketSize + 1;
		public static readonly int ekwAgentConnectionCallID = ekwPayloadType + 1;
		public static readonly int ekwAgentConnectionDeviceIDType = ekwAgentConnectionCallID + 1;
		public static readonly int ekwSupervisorConnectionCallID = ekwAgentConnectionDeviceIDType + 1;
		public static readonly int ekwSupervisorConnectionDeviceIDType = ekwSupervisorConnectionCallID + 1;
		/// <summary>
		/// ekwDeskSettingsMask is 228. ekwDesktopSettings, far below at 542, is a different key.
		/// </summary>
		public static readonly int ekwDeskSettingsMask = ekwSupervisorConnectionDeviceIDType + 1;
		public static readonly int ekwWrapupDataIncomingMode = ekwDeskSettingsMask + 1;
		public static readonly int ekwWrapupDataOutgoingMode = ekwWrapupDataIncomingMode + 1;
		public static readonly int ekwLogoutNonActivityTime = ekwWrapupDataOutgoingMode + 1;
		public static readonly int ekwQualityRecordingRate = ekwLogoutNonActivityTime + 1;
		public static readonly int ekwRingNoAnswerTime = ekwQualityRecordingRate + 1;
		public static readonly int ekwWorkModeTimer = ekwRingNoAnswerTime + 1;
		public static readonly int ekwRingNoAnswerDN = ekwWorkModeTimer + 1;
		public static readonly int ekwNumberOfAgentTeams = ekwRingNoAnswerDN + 1;
		/// <summary>
		/// ekwMore is 237, an ordinary keyword with its own slot like any other.
		/// </summary>
		public static readonly int ekwMore = ekwNumberOfAgentTeams + 1;
		public static readonly int ekwLatSupervisorID = ekwMore + 1;
		public static readonly int ekwSilentMonitorWarningMessage = ekwLatSupervisorID + 1;
		public static readonly int ekwSilentMonitorAudibleIndication = ekwSilentMonitorWarningMessage + 1;
		public static readonly int ekwSupervisorAssistCallMethod = ekwSilentMonitorAudibleIndication + 1;
		public static readonly int ekwEmergencyCallMethod = ekwSupervisorAssistCallMethod + 1;
		public static readonly int ekwAutoRecordOnEmergency = ekwEmergencyCallMethod + 1;
		public static readonly int ekwRecordingMode = ekwAutoRecordOnEmergency + 1;
		public static readonly int ekwSegmentNumber = ekwRecordingMode + 1;
		/// <summary>
		/// The AutoOutCalls run takes 246 through 265 in four blocks of five: Session from 246,
		/// Today from 251, ToHalf from 256, and the To or To5 block from 261. Within this run,
		/// matching positions are five apart: ekwAutoOutCallsHeldSession is 249 and
		/// ekwAutoOutCallsHeldToday is 254.
		/// </summary>
		public static readonly int ekwAutoOutCallsSession = ekwSegmentNumber + 1;
		public static readonly int ekwAutoOutCallsTalkTimeSession = ekwAutoOutCallsSession + 1;
		public static readonly int ekwAutoOutCallsTimeSession = ekwAutoOutCallsTalkTimeSession + 1;
		public static readonly int ekwAutoOutCallsHeldSession = ekwAutoOutCallsTimeSession + 1;
		public static readonly int ekwAutoOutCallsHeldTimeSession = ekwAutoOutCallsHeldSession + 1;
		public static readonly int ekwAutoOutCallsToday = ekwAutoOutCallsHeldTimeSession + 1;
		public static readonly int ekwAutoOutCallsTalkTimeToday = ekwAutoOutCallsToday + 1;
		public static readonly int ekwAutoOutCallsTimeToday = ekwAutoOutCallsTalkTimeToday + 1;
		public static readonly int ekwAutoOutCallsHeldToday = ekwAutoOutCallsTimeToday + 1;
		public static readonly int ekwAutoOutCallsHeldTimeToday = ekwAutoOutCallsHeldToday + 1;
		public static readonly int ekwAutoOutCallsToHalf = ekwAutoOutCallsHeldTimeToday + 1;
		public static readonly int ekwAutoOutCallsTalkTimeToHalf = ekwAutoOutCallsToHalf + 1;
		public static readonly int ekwAutoOutCallsTimeToHalf = ekwAutoOutCallsTalkTimeToHalf + 1;
		public static readonly int ekwAutoOutCallsHeldToHalf = ekwAutoOutCallsTimeToHalf + 1;
		public static readonly int ekwAutoOutCallsHeldTimeToHalf = ekwAutoOutCallsHeldToHalf + 1;
		public static readonly int ekwAutoOutCallsTo = ekwAutoOutCallsHeldTimeToHalf + 1;
		public static readonly int ekwAutoOutCallsTalkTimeTo5 = ekwAutoOutCallsTo + 1;
		public static readonly int ekwAutoOutCallsTimeTo5 = ekwAutoOutCallsTalkTimeTo5 + 1;
		public static readonly int ekwAutoOutCallsHeldTo = ekwAutoOutCallsTimeTo5 + 1;
		public static readonly int ekwAutoOutCallsHeldTimeTo5 = ekwAutoOutCallsHeldTo + 1;
		/// <summary>
		/// The PreviewCalls run repeats the AutoOutCalls layout twenty numbers higher, from 266
		/// through 285. For example, ekwPreviewCallsSession is 266 against ekwAutoOutCallsSession
		/// at 246.
		/// </summary>
		public static readonly int ekwPreviewCallsSession = ekwAutoOutCallsHeldTimeTo5 + 1;
		public static readonly int ekwPreviewCallsTalkTimeSession = ekwPreviewCallsSession + 1;
		public static readonly int ekwPreviewCallsTimeSession = ekwPreviewCallsTalkTimeSession + 1;
		public static readonly int ekwPreviewCallsHeldSession = ekwPreviewCallsTimeSession + 1;
		public static readonly int ekwPreviewCallsHeldTimeSession = ekwPreviewCallsHeldSession + 1;
		public static readonly int ekwPreviewCallsToday = ekwPreviewCallsHeldTimeSession + 1;
		public static readonly int ekwPreviewCallsTalkTimeToday = ekwPreviewCallsToday + 1;
		public static readonly int ekwPreviewCallsTimeToday = ekwPreviewCallsTalkTimeToday + 1;
		public static readonly int ekwPreviewCallsHeldToday = ekwPreviewCallsTimeToday + 1;
		public static readonly int ekwPreviewCallsHeldTimeToday = ekwPreviewCallsHeldToday + 1;
		public static readonly int ekwPreviewCallsToHalf = ekwPreviewCallsHeldTimeToday + 1;
		public static readonly int ekwPreviewCallsTalkTimeToHalf = ekwPreviewCallsToHalf + 1;
		public static readonly int ekwPreviewCallsTimeToHalf = ekwPreviewCallsTalkTimeToHalf + 1;
		public static readonly int ekwPreviewCallsHeldToHalf = ekwPreviewCallsTimeToHalf + 1;
		public static readonly int ekwPreviewCallsHeldTimeToHalf = ekwPreviewCallsHeldToHalf + 1;
		public static readonly int ekwPreviewCallsTo = ekwPreviewCallsHeldTimeToHalf + 1;
		public static readonly int ekwPreviewCallsTalkTimeTo5 = ekwPreviewCallsTo + 1;
		public static readonly int ekwPreviewCallsTimeTo5 = ekwPreviewCallsTalkTimeTo5 + 1;
		public static readonly int ekwPreviewCallsHeldTo = ekwPreviewCallsTimeTo5 + 1;
		public static readonly int ekwPreviewCallsHeldTimeTo5 = ekwPreviewCallsHeldTo + 1;
		/// <summary>
		/// The ReserveCalls run continues the same layout from 286 through 305. These keys are
		/// distinct from the ekwReservationCalls fields at 495 through 514, which use a different
		/// order within their blocks.
		/// </summary>
		public static readonly int ekwReserveCallsSession = ekwPreviewCallsHeldTimeTo5 + 1;
		public static readonly int ekwReserveCallsTalkTimeSession = ekwReserveCallsSession + 1;
		public static readonly int ekwReserveCallsTimeSession = ekwReserveCallsTalkTimeSession + 1;
		public static readonly int ekwReserveCallsHeldSession = ekwReserveCallsTimeSession + 1;
		public static readonly int ekwReserveCallsHeldTimeSession = ekwReserveCallsHeldSession + 1;
		public static readonly int ekwReserveCallsToday = ekwReserveCallsHeldTimeSession + 1;
		public static readonly int ekwReserveCallsTalkTimeToday = ekwReserveCallsToday + 1;
		public static readonly int ekwReserveCallsTimeToday = ekwReserveCallsTalkTimeToday + 1;
		public static readonly int ekwReserveCallsHeldToday = ekwReserveCallsTimeToday + 1;
		public static readonly int ekwReserveCallsHeldTimeToday = ekwReserveCallsHeldToday + 1;
		public static readonly int ekwReserveCallsToHalf = ekwReserveCallsHeldTimeToday + 1;
		public static readonly int ekwReserveCallsTalkTimeToHalf = ekwReserveCallsToHalf + 1;
		public static readonly int ekwReserveCallsTimeToHalf = ekwReserveCallsTalkTimeToHalf + 1;
		public static readonly int ekwReserveCallsHeldToHalf = ekwReserveCallsTimeToHalf + 1;
		public static readonly int ekwReserveCallsHeldTimeToHalf = ekwReserveCallsHeldToHalf + 1;
		public static readonly int ekwReserveCallsTo = ekwReserveCallsHeldTimeToHalf + 1;
		public static readonly int ekwReserveCallsTalkTimeTo5 = ekwReserveCallsTo + 1;
		public static readonly int ekwReserveCallsTimeTo5 = ekwReserveCallsTalkTimeTo5 + 1;
		public static readonly int ekwReserveCallsHeldTo = ekwReserveCallsTimeTo5 + 1;
		public static readonly int ekwReserveCallsHeldTimeTo5 = ekwReserveCallsHeldTo + 1;
		/// <summary>
		/// Five runs of four follow, each in Session, Today, ToHalf, To or To5 order: BargeIn 306
		/// to 309, Intercept 310 to 313, Monitor 314 to 317, Whisper 318 to 321 and Emergency 322
		/// to 325.
		/// </summary>
		public static readonly int ekwBargeInCallsSession = ekwReserveCallsHeldTimeTo5 + 1;
		public static readonly int ekwBargeInCallsToday = ekwBargeInCallsSession + 1;
		public static readonly int ekwBargeInCallsToHalf = ekwBargeInCallsToday + 1;
		public static readonly int ekwBargeInCallsTo5 = ekwBargeInCallsToHalf + 1;
		public static readonly int ekwInterceptCallsSession = ekwBargeInCallsTo5 + 1;
		public static readonly int ekwInterceptCallsToday = ekwInterceptCallsSession + 1;
		public static readonly int ekwInterceptCallsToHalf = ekwInterceptCallsToday + 1;
		public static readonly int ekwInterceptCallsTo = ekwInterceptCallsToHalf + 1;
		public static readonly int ekwMonitorCallsSession = ekwInterceptCallsTo + 1;
		public static readonly int ekwMonitorCallsToday = ekwMonitorCallsSession + 1;
		public static readonly int ekwMonitorCallsToHalf = ekwMonitorCallsToday + 1;
		public static readonly int ekwMonitorCallsTo = ekwMonitorCallsToHalf + 1;
		public static readonly int ekwWhisperCallsSession = ekwMonitorCallsTo + 1;
		public static readonly int ekwWhisperCallsToday = ekwWhisperCallsSession + 1;
		public static readonly int ekwWhisperCallsToHalf = ekwWhisperCallsToday + 1;
		public static readonly int ekwWhisperCallsTo = ekwWhisperCallsToHalf + 1;
		public static readonly int ekwEmergencyCallsSession = ekwWhisperCallsTo + 1;
		public static readonly int ekwEmergencyCallsToday = ekwEmergencyCallsSession + 1;
		public static readonly int ekwEmergencyCallsToHalf = ekwEmergencyCallsToday + 1;
		public static readonly int ekwEmergencyCallsTo5 = ekwEmergencyCallsToHalf + 1;
		public static readonly int ekwAgentsTalkingAutoOut = ekwEmergencyCallsTo5 + 1;
		public static readonly int ekwAgentsTalkingPreview = ekwAgentsTalkingAutoOut + 1;
		public static readonly int ekwAgentsTalkingReservation = ekwAgentsTalkingPreview + 1;
		/// <summary>
		/// ekwRouterCallsQNow is 329 and ekwLongestRouterCallQNow is 333. Their counterparts at the
		/// start of the statistics section, ekwCallsQNow and ekwLongestCallQNow, are 102 and 104.
		/// </summary>
		public static readonly int ekwRouterCallsQNow = ekwAgentsTalkingReservation + 1;
		public static readonly int ekwServerMode = ekwRouterCallsQNow + 1;
		public static readonly int ekwRegisteredServiceID = ekwServerMode + 1;
		public static readonly int ekwServerData = ekwRegisteredServiceID + 1;
		public static readonly int ekwLongestRouterCallQNow = ekwServerData + 1;
		/// <summary>
		/// ekwCampaignID is 334, ekwQueryRuleID 335, ekwTaskID 336, ekwMRDID 337 and ekwICMAgentID
		/// 338. The task-related fields run on from here to ekwReadyCount at 361 without a gap.
		/// </summary>
		public static readonly int ekwCampaignID = ekwLongestRouterCallQNow + 1;
		public static readonly int ekwQueryRuleID = ekwCampaignID + 1;
		public static readonly int ekwTaskID = ekwQueryRuleID + 1;
		public static readonly int ekwMRDID = ekwTaskID + 1;
		public static readonly int ekwICMAgentID = ekwMRDID + 1;
		public static readonly int ekwAgentMode = ekwICMAgentID + 1;
		public static readonly int ekwIsAvailable = ekwAgentMode + 1;
		public static readonly int ekwMaxTaskLimit = ekwIsAvailable + 1;
		public static readonly int ekwMaxTasks = ekwMaxTaskLimit + 1;
		public static readonly int ekwMakeRoutable = ekwMaxTasks + 1;
		/// <summary>
		/// ekwReason is 344. ekwEventReasonCode at 57 and ekwReasonCode at 518 are separate keys,
		/// so a match on one says nothing about the others.
		/// </summary>
		public static readonly int ekwReason = ekwMakeRoutable + 1;
		public static readonly int ekwPreviousICMTaskID = ekwReason + 1;
		public static readonly int ekwICMDisposition = ekwPreviousICMTaskID + 1;
		public static readonly int ekwApplicationDisposition = ekwICMDisposition + 1;
		public static readonly int ekwDoThisWithTaskOnTheWay = ekwApplicationDisposition + 1;
		public static readonly int ekwIsInterrupted = ekwDoThisWithTaskOnTheWay + 1;
		public static readonly int ekwInterruptingMRDID = ekwIsInterrupted + 1;
		public static readonly int ekwInterruptingInvokeID = ekwInterruptingMRDID + 1;
		public static readonly int ekwIsNotReady = ekwInterruptingInvokeID + 1;
		public static readonly int ekwAvailableDuration = ekwIsNotReady + 1;
		public static readonly int ekwNumTasks = ekwAvailableDuration + 1;
		public static readonly int ekwPaused = ekwNumTasks + 1;
		public static readonly int ekwTaskState = ekwPaused + 1;
		public static readonly int ekwOfferDuration = ekwTaskState + 1;
		public static readonly int ekwBeginDuration = ekwOfferDuration + 1;
		public static readonly int ekwInterruptDuration = ekwBeginDuration + 1;
		public static readonly int ekwWrapupDuration = ekwInterruptDuration + 1;
		public static readonly int ekwReadyCount = ekwWrapupDuration + 1;
		/// <summary>
		/// ekwType is 362. ekwEventType, ekwMessageType and ekwRecordType are different keys, at
		/// 582, 475 and 717.
		/// </summary>
		public static readonly int ekwType = ekwReadyCount + 1;
		public static readonly int ekwClientID = ekwType + 1;
		/// <summary>
		/// ekwClientPassword is 364, a keyword number like any other. ekwAgentPassword at 418 and
		/// ekwMonitorModePwd at 725 are separate keys.
		/// </summary>
		public static readonly int ekwClientPassword = ekwClientID + 1;
		public static readonly int ekwClientSignature = ekwClientPassword + 1;
		public static readonly int ekwAgentExtension = ekwClientSignature + 1;
		public static readonly int ekwAgentID = ekwAgentExtension + 1;
		public static readonly int ekwAgentLastName = ekwAgentID + 1;
		public static readonly int ekwAgentFirstName = ekwAgentLastName + 1;
		public static readonly int ekwAgentInstrument = ekwAgentFirstName + 1;
		/// <summary>
		/// ekwANI is 371 and ekwDNIS is 373, with ekwUserToUserInfo at 372 between them.
		/// </summary>
		public static readonly int ekwANI = ekwAgentInstrument + 1;
		public static readonly int ekwUserToUserInfo = ekwANI + 1;
		public static readonly int ekwDNIS = ekwUserToUserInfo + 1;
		public static readonly int ekwDialedNumber = ekwDNIS + 1;
		public static readonly int ekwCallerEnteredDigits = ekwDialedNumber + 1;
		/// <summary>
		/// The ten call-variable keys are consecutive, from 376 to 385. So for N from 1 to 10,
		/// ekwCallVariable1 + N - 1 gives the Nth key; with N = 5 that is 380, which is
		/// ekwCallVariable5. This holds only while nothing is inserted among them.
		/// ekwCallVariables, plural, is the separate key 543.
		/// </summary>
		public static readonly int ekwCallVariable1 = ekwCallerEnteredDigits + 1;
		public static readonly int ekwCallVariable2 = ekwCallVariable1 + 1;
		public static readonly int ekwCallVariable3 = ekwCallVariable2 + 1;
		public static readonly int ekwCallVariable4 = ekwCallVariable3 + 1;
		public static readonly int ekwCallVariable5 = ekwCallVariable4 + 1;
		public static readonly int ekwCallVariable6 = ekwCallVariable5 + 1;
		public static readonly int ekwCallVariable7 = ekwCallVariable6 + 1;
		public static readonly int ekwCallVariable8 = ekwCallVariable7 + 1;
		public static readonly int ekwCallVariable9 = ekwCallVariable8 + 1;
		public static readonly int ekwCallVariable10 = ekwCallVariable9 + 1;
		/// <summary>
		/// ekwCTIClientSignature is 386 and ekwCTIClientTimestamp is 387. ekwClientSignature, above
		/// at 365, is a different key.
		/// </summary>
		public static readonly int ekwCTIClientSignature = ekwCallVariable10 + 1;
		public static readonly int ekwCTIClientTimestamp = ekwCTIClientSignature + 1;
		/// <summary>
		/// ekwConnectionDeviceID is 388 and starts a run of device-ID keys that goes up to
		/// ekwAddedPartyDeviceID at 401.
		/// </summary>
		public static readonly int ekwConnectionDeviceID = ekwCTIClientTimestamp + 1;
		public static readonly int ekwAlertingDeviceID = ekwConnectionDeviceID + 1;
		public static readonly int ekwCallingDeviceID = ekwAlertingDeviceID + 1;
		public static readonly int ekwCalledDeviceID = ekwCallingDeviceID + 1;
		public static readonly int ekwLastRedirectDeviceID = ekwCalledDeviceID + 1;
		public static readonly int ekwAnsweringDeviceID = ekwLastRedirectDeviceID + 1;
		public static readonly int ekwHoldingDeviceID = ekwAnsweringDeviceID + 1;
		public static readonly int ekwRetrievingDeviceID = ekwHoldingDeviceID + 1;
		public static readonly int ekwReleasingDeviceID = ekwRetrievingDeviceID + 1;
		public static readonly int ekwFailingDeviceID = ekwReleasingDeviceID + 1;
		public static readonly int ekwPrimaryDeviceID = ekwFailingDeviceID + 1;
		public static readonly int ekwSecondaryDeviceID = ekwPrimaryDeviceID + 1;
		public static readonly int ekwControllerDeviceID = ekwSecondaryDeviceID + 1;
		public static readonly int ekwAddedPartyDeviceID = ekwControllerDeviceID + 1;
		public static readonly int ekwConnectedPartyCallID = ekwAddedPartyDeviceID + 1;
		public static readonly int ekwConnectedPartyDeviceIDType = ekwConnectedPartyCallID + 1;
		public static readonly int ekwConnectedPartyDeviceID = ekwConnectedPartyDeviceIDType + 1;
		/// <summary>
		/// ekwTransferringDeviceI is 405, ekwTransferredDeviceI 406 and ekwDivertingDeviceI 407.
		/// Their device-type neighbours in name, ekwTransferringDeviceType,
		/// ekwTransferredDeviceType and ekwDivertingDeviceType, are 38, 39 and 40.
		/// </summary>
		public static readonly int ekwTransferringDeviceI = ekwConnectedPartyDeviceID + 1;
		public static readonly int ekwTransferredDeviceI = ekwTransferringDeviceI + 1;
		public static readonly int ekwDivertingDeviceI = ekwTransferredDeviceI + 1;
		public static readonly int ekwQueueDeviceID = ekwDivertingDeviceI + 1;
		public static readonly int ekwCallWrapupData = ekwQueueDeviceID + 1;
		public static readonly int ekwUserText = ekwCallWrapupData + 1;
		public static readonly int ekwNewConnectionDeviceID = ekwUserText + 1;
		public static readonly int ekwObjectName = ekwNewConnectionDeviceID + 1;
		public static readonly int ekwTrunkUsedDeviceID = ekwObjectName + 1;
		/// <summary>
		/// The four ekwFltSkillGroup fields take 414 to 417. ekwSkillGroupPriority and
		/// ekwSkillGroupState, near the top, are 52 and 85.
		/// </summary>
		public static readonly int ekwFltSkillGroupNumber = ekwTrunkUsedDeviceID + 1;
		public static readonly int ekwFltSkillGroupID = ekwFltSkillGroupNumber + 1;
		public static readonly int ekwFltSkillGroupPriority = ekwFltSkillGroupID + 1;
		public static readonly int ekwFltSkillGroupState = ekwFltSkillGroupPriority + 1;
		public static readonly int ekwAgentPassword = ekwFltSkillGroupState + 1;
		public static readonly int ekwPositionID = ekwAgentPassword + 1;
		public static readonly int ekwSupervisorID = ekwPositionID + 1;
		public static readonly int ekwActiveConnDeviceID = ekwSupervisorID + 1;
		public static readonly int ekwOtherConnDeviceID = ekwActiveConnDeviceID + 1;
		public static readonly int ekwHeldConnDeviceID = ekwOtherConnDeviceID + 1;
		public static readonly int ekwFacilityCode = ekwHeldConnDeviceID + 1;
		public static readonly int ekwFltLineHandle = ekwFacilityCode + 1;
		public static readonly int ekwFltLineType = ekwFltLineHandle + 1;
		public static readonly int ekwCallConnectionCallID = ekwFltLineType + 1;
		public static readonly int ekwCallConnectionDeviceIDType = ekwCallConnectionCallID + 1;
		public static readonly int ekwCallConnectionDeviceID = ekwCallConnectionDeviceIDType + 1;
		public static readonly int ekwCallDeviceType = ekwCallConnectionDeviceID + 1;
		public static readonly int ekwCallDeviceID = ekwCallDeviceType + 1;
		/// <summary>
		/// ekwCallDeviceConnState is 432. ekwCallDeviceConnectionState, declared later, is the
		/// separate key 491.
		/// </summary>
		public static readonly int ekwCallDeviceConnState = ekwCallDeviceID + 1;
		public static readonly int ekwDTMFString = ekwCallDeviceConnState + 1;
		/// <summary>
		/// ekwRouterCallKeyDay is 434 and ekwRouterCallKeyCallID is 435.
		/// ekwRouterCallKeySequenceNumber comes much later at 696, so the three are not one block.
		/// </summary>
		public static readonly int ekwRouterCallKeyDay = ekwDTMFString + 1;
		public static readonly int ekwRouterCallKeyCallID = ekwRouterCallKeyDay + 1;
		public static readonly int ekwDataStructure = ekwRouterCallKeyCallID + 1;
		public static readonly int ekwCallState = ekwDataStructure + 1;
		public static readonly int ekwMonitoredDeviceID = ekwCallState + 1;
		public static readonly int ekwAuthorizationCode = ekwMonitoredDeviceID + 1;
		public static readonly int ekwAccountCode = ekwAuthorizationCode + 1;
		public static readonly int ekwOriginatingDeviceID = ekwAccountCode + 1;
		public static readonly int ekwOriginatingLineID = ekwOriginatingDeviceID + 1;
		public static readonly int ekwClientAddress = ekwOriginatingLineID + 1;
		public static readonly int ekwExpandedCallContxt = ekwClientAddress + 1;
		public static readonly int ekwCallControlTable = ekwExpandedCallContxt + 1;
		public static readonly int ekwSupervisorInstrument = ekwCallControlTable + 1;
		/// <summary>
		/// ekwAtcAgentID is 447, ekwAgentFlags 448 and ekwAtcAgentState 449. These are apart from
		/// ekwAgentID at 367 and ekwAgentState at 10.
		/// </summary>
		public static readonly int ekwAtcAgentID = ekwSupervisorInstrument + 1;
		public static readonly int ekwAgentFlags = ekwAtcAgentID + 1;
		public static readonly int ekwAtcAgentState = ekwAgentFlags + 1;
		public static readonly int ekwAtcStateDuration = ekwAtcAgentState + 1;
		public static readonly int ekwAgentConnectionDeviceID = ekwAtcStateDuration + 1;
		public static readonly int ekwSupervisorConnectionDeviceID = ekwAgentConnectionDeviceID + 1;
		public static readonly int ekwListTeamID = ekwSupervisorConnectionDeviceID + 1;
		public static readonly int ekwDefaultDevicePortAddress = ekwListTeamID + 1;
		public static readonly int ekwServiceName = ekwDefaultDevicePortAddress + 1;
		public static readonly int ekwCustomerPhoneNumber = ekwServiceName + 1;
		public static readonly int ekwCustomerAccountNumber = ekwCustomerPhoneNumber + 1;
		public static readonly int ekwApplicationPathID = ekwCustomerAccountNumber + 1;
		public static readonly int ekwApplicationData = ekwApplicationPathID + 1;
		public static readonly int ekwScriptSelector = ekwApplicationData + 1;
		public static readonly int ekwApplicationString1 = ekwScriptSelector + 1;
		public static readonly int ekwApplicationString2 = ekwApplicationString1 + 1;
		public static readonly int ekwAgentInfo = ekwApplicationString2 + 1;
		public static readonly int ekwRouteSelected = ekwAgentInfo + 1;
		public static readonly int ekwSkillGroups = ekwRouteSelected + 1;
		public static readonly int ekwEnablementMask = ekwSkillGroups + 1;
		/// <summary>
		/// ekwDeviceID is 467. ekwUniqueObjectID, ekwServerObjectID and ekwNewUniqueObjectID follow
		/// at 468, 469 and 470. ekwOldUniqueObjectID and ekwDeviceUniqueObjectID come later at 558
		/// and 666.
		/// </summary>
		public static readonly int ekwDeviceID = ekwEnablementMask + 1;
		public static readonly int ekwUniqueObjectID = ekwDeviceID + 1;
		public static readonly int ekwServerObjectID = ekwUniqueObjectID + 1;
		public static readonly int ekwNewUniqueObjectID = ekwServerObjectID + 1;
		public static readonly int ekwMonitored = ekwNewUniqueObjectID + 1;
		public static readonly int ekwCallStatus = ekwMonitored + 1;
		public static readonly int ekwEventID = ekwCallStatus + 1;
		public static readonly int ekwMessageID = ekwEventID + 1;
		public static readonly int ekwMessageType = ekwMessageID + 1;
		public static readonly int ekwDriverKey = ekwMessageType + 1;
		/// <summary>
		/// ekwecc is 477. ekwEccId, ekwEccShortId and ekwEccBaId are separate keys at 669, 670 and
		/// 671.
		/// </summary>
		public static readonly int ekwecc = ekwDriverKey + 1;
		public static readonly int ekwIndicator = ekwecc + 1;
		public static readonly int ekwForwardType = ekwIndicator + 1;
		public static readonly int ekwForwardDeviceType = ekwForwardType + 1;
		public static readonly int ekwForwarding = ekwForwardDeviceType + 1;
		public static readonly int ekwLastNumberType = ekwForwarding + 1;
		public static readonly int ekwICMCentralControllerTime = ekwLastNumberType + 1;
		public static readonly int ekwStatistics = ekwICMCentralControllerTime + 1;
		public static readonly int ekwIncomingOrOutgoing = ekwStatistics + 1;
		public static readonly int ekwWrapupOKEnabled = ekwIncomingOrOutgoing + 1;
		public static readonly int ekwState = ekwWrapupOKEnabled + 1;
		public static readonly int ekwClientMessageText = ekwState + 1;
		public static readonly int ekwBMUDataField = ekwClientMessageText + 1;
		public static readonly int ekwMakeCallSetup = ekwBMUDataField + 1;
		public static readonly int ekwCallDeviceConnectionState = ekwMakeCallSetup + 1;
		/// <summary>
		/// ekwInternalCallsRcvdToday is 492, ekwInternalCallsRcvdTimeToday 493 and
		/// ekwInternalCallsRcvdSession 494. These numbers differ from the similarly named fields at
		/// 138, 139 and 160 in the earlier runs.
		/// </summary>
		public static readonly int ekwInternalCallsRcvdToday = ekwCallDeviceConnectionState + 1;
		public static readonly int ekwInternalCallsRcvdTimeToday = ekwInternalCallsRcvdToday + 1;
		public static readonly int ekwInternalCallsRcvdSession = ekwInternalCallsRcvdTimeToday + 1;
		/// <summary>
		/// The ReservationCalls run covers 495 through 514, but its blocks don't share one order.
		/// In Session the order is calls, talk time, time, held, held time (495 to 499). In Today
		/// it is calls, talk time, held time, time, held, so ekwReservationCallsTimeToday is 503,
		/// not 502. A fixed offset from a Session key does not give the matching Today key.
		/// </summary>
		public static readonly int ekwReservationCallsSession = ekwInternalCallsRcvdSession + 1;
		public static readonly int ekwReservationCallsTalkTimeSession = ekwReservationCallsSession + 1;
		public static readonly int ekwReservationCallsTimeSession = ekwReservationCallsTalkTimeSession + 1;
		public static readonly int ekwReservationCallsHeldSession = ekwReservationCallsTimeSession + 1;
		public static readonly int ekwReservationCallsHeldTimeSession = ekwReservationCallsHeldSession + 1;
		public static readonly int ekwReservationCallsToday = ekwReservationCallsHeldTimeSession + 1;
		public static readonly int ekwReservationCallsTalkTimeToday = ekwReservationCallsToday + 1;
		public static readonly int ekwReservationCallsHeldTimeToday = ekwReservationCallsTalkTimeToday + 1;
		public static readonly int ekwReservationCallsTimeToday = ekwReservationCallsHeldTimeToday + 1;
		public static readonly int ekwReservationCallsHeldToday = ekwReservationCallsTimeToday + 1;
		/// <summary>
		/// Here the To5 block, 505 to 509, comes before the ToHalf block, 510 to 514. That is the
		/// reverse of the AutoOutCalls run, where ToHalf starts at 256 and the To block at 261.
		/// </summary>
		public static readonly int ekwReservationCallsTo5 = ekwReservationCallsHeldToday + 1;
		public static readonly int ekwReservationCallsTalkTimeTo5 = ekwReservationCallsTo5 + 1;
		public static readonly int ekwReservationCallsHeldTimeTo5 = ekwReservationCallsTalkTimeTo5 + 1;
		public static readonly int ekwReservationCallsTimeTo5 = ekwReservationCallsHeldTimeTo5 + 1;
		public static readonly int ekwReservationCallsHeldTo5 = ekwReservationCallsTimeTo5 + 1;
		public static readonly int ekwReservationCallsToHalf = ekwReservationCallsHeldTo5 + 1;
		public static readonly int ekwReservationCallsTalkTimeToHalf = ekwReservationCallsToHalf + 1;
		public static readonly int ekwReservationCallsHeldTimeToHalf = ekwReservationCallsTalkTimeToHalf + 1;
		public static readonly int ekwReservationCallsTimeToHalf = ekwReservationCallsHeldTimeToHalf + 1;
		public static readonly int ekwReservationCallsHeldToHalf = ekwReservationCallsTimeToHalf + 1;
		/// <summary>
		/// ekwEventTime is 515. Next come ekwCurrentServer 516, ekwCurrentPort 517, ekwReasonCode
		/// 518, ekwFailedServer 519 and ekwHeartBeatInterval 520.
		/// </summary>
		public static readonly int ekwEventTime = ekwReservationCallsHeldToHalf + 1;
		public static readonly int ekwCurrentServer = ekwEventTime + 1;
		public static readonly int ekwCurrentPort = ekwCurrentServer + 1;
		public static readonly int ekwReasonCode = ekwCurrentPort + 1;
		public static readonly int ekwFailedServer = ekwReasonCode + 1;
		public static readonly int ekwHeartBeatInterval = ekwFailedServer + 1;
		public static readonly int ekwClientAgentTemporaryID = ekwHeartBeatInterval + 1;
		public static readonly int ekwClassIdentifier = ekwClientAgentTemporaryID + 1;
		public static readonly int ekwIsSupervisor = ekwClassIdentifier + 1;
		public static readonly int ekwLastError = ekwIsSupervisor + 1;
		public static readonly int ekwCallReference = ekwLastError + 1;
		public static readonly int ekwAgentReference = ekwCallReference + 1;
		public static readonly int ekwAgentCallReference = ekwAgentReference + 1;
		public static readonly int ekwMonitorFlag = ekwAgentCallReference + 1;
		/// <summary>
		/// ekwCtiOsA is 529 and ekwCtiOsB 530, followed by ekwPortA 531 and ekwPortB 532. Each pair
		/// is adjacent, so B is always A plus one while the order stays as written.
		/// </summary>
		public static readonly int ekwCtiOsA = ekwMonitorFlag + 1;
		public static readonly int ekwCtiOsB = ekwCtiOsA + 1;
		public static readonly int ekwPortA = ekwCtiOsB + 1;
		public static readonly int ekwPortB = ekwPortA + 1;
		/// <summary>
		/// ekwHeartbeat is 533 and ekwMaxHeartbeats 534. The other heartbeat-named keys are spread
		/// out: ekwHeartBeatInterval 520, ekwMissedHeartBeats 690, ekwHeartbeatTimeout 720 and
		/// ekwSMSHeartbeats 735.
		/// </summary>
		public static readonly int ekwHeartbeat = ekwPortB + 1;
		public static readonly int ekwMaxHeartbeats = ekwHeartbeat + 1;
		/// <summary>
		/// ekwCurrentAgent is 535, ekwCurrentCall 536 and ekwCurrentFilter 537. ekwAgents and
		/// ekwCalls follow at 538 and 539.
		/// </summary>
		public static readonly int ekwCurrentAgent = ekwMaxHeartbeats + 1;
		public static readonly int ekwCurrentCall = ekwCurrentAgent + 1;
		public static readonly int ekwCurrentFilter = ekwCurrentCall + 1;
		public static readonly int ekwAgents = ekwCurrentFilter + 1;
		public static readonly int ekwCalls = ekwAgents + 1;
		public static readonly int ekwWaitObjects = ekwCalls + 1;
		public static readonly int ekwObjectReferences = ekwWaitObjects + 1;
		public static readonly int ekwDesktopSettings = ekwObjectReferences + 1;
		public static readonly int ekwCallVariables = ekwDesktopSettings + 1;
		public static readonly int ekwCallReferenceObjectID = ekwCallVariables + 1;
		public static readonly int ekwRecordEnable = ekwCallReferenceObjectID + 1;
		public static readonly int ekwTimeOfDay = ekwRecordEnable + 1;
		public static readonly int ekwConnectionMode = ekwTimeOfDay + 1;
		public static readonly int ekwTryingServer = ekwConnectionMode + 1;
		public static readonly int ekwTryingPort = ekwTryingServer + 1;
		public static readonly int ekwTryingSince = ekwTryingPort + 1;
		public static readonly int ekwMessageFilter = ekwTryingSince + 1;
		public static readonly int ekwDesktopType = ekwMessageFilter + 1;
		public static readonly int ekwSupervisorBtnEnablementMask = ekwDesktopType + 1;
		public static readonly int ekwErrorMessage = ekwSupervisorBtnEnablementMask + 1;
		public static readonly int ekwMode = ekwErrorMessage + 1;
		/// <summary>
		/// ekwCall is 556. It differs from ekwCalls at 539 and ekwCallStatus at 472, so singular
		/// and plural names must not be swapped.
		/// </summary>
		public static readonly int ekwCall = ekwMode + 1;
		public static readonly int ekwSkillGroupName = ekwCall + 1;
		public static readonly int ekwOldUniqueObjectID = ekwSkillGroupName + 1;
		public static readonly int ekwEmbeddedArgs = ekwOldUniqueObjectID + 1;
		public static readonly int ekwEventMask = ekwEmbeddedArgs + 1;
		/// <summary>
		/// ekwID is 561 and ekwFilter 562. ekwFilterTarget at 590 and ekwFilterGroup at 595 are
		/// separate keys.
		/// </summary>
		public static readonly int ekwID = ekwEventMask + 1;
		public static readonly int ekwFilter = ekwID + 1;
		public static readonly int ekwCILConnectionID = ekwFilter + 1;
		public static readonly int ekwIncomingWrapupStrings = ekwCILConnectionID + 1;
		public static readonly int ekwOutgoingWrapupStrings = ekwIncomingWrapupStrings + 1;
		public static readonly int ekwNotReadyReasonCodes = ekwOutgoingWrapupStrings + 1;
		public static readonly int ekwLogoutReasonCodes = ekwNotReadyReasonCodes + 1;
		public static readonly int ekwSkillGroupNumbers = ekwLogoutReasonCodes + 1;
		public static readonly int ekwTarget = ekwSkillGroupNumbers + 1;
		public static readonly int ekwSource = ekwTarget + 1;
		public static readonly int ekwSupervisorKey = ekwSource + 1;
		public static readonly int ekwBargedInCallID = ekwSupervisorKey + 1;
		public static readonly int ekwTeamUniqueID = ekwBargedInCallID + 1;
		public static readonly int ekwValidCalls = ekwTeamUniqueID + 1;
		public static readonly int ekwStatusBarMessage = ekwValidCalls + 1;
		public static readonly int ekwFailoverRequired = ekwStatusBarMessage + 1;
		/// <summary>
		/// ekwCTIOSSystemEventID is 577. ekwSystemEventID near the top is 44, so the two are never
		/// equal.
		/// </summary>
		public static readonly int ekwCTIOSSystemEventID = ekwFailoverRequired + 1;
		public static readonly int ekwAutoLogin = ekwCTIOSSystemEventID + 1;
		public static readonly int ekwSavedAgentState = ekwAutoLogin + 1;
		public static readonly int ekwWaitingForRecovery = ekwSavedAgentState + 1;
		public static readonly int ekwSavedLoginInfo = ekwWaitingForRecovery + 1;
		public static readonly int ekwEventType = ekwSavedLoginInfo + 1;
		public static readonly int ekwRequestID = ekwEventType + 1;
		public static readonly int ekwNonClientRequest = ekwRequestID + 1;
		public static readonly int ekwTimerInterval = ekwNonClientRequest + 1;
		public static readonly int ekwTimerCount = ekwTimerInterval + 1;
		public static readonly int ekwCTIClients = ekwTimerCount + 1;
		public static readonly int ekwNotReadyReasonRequired = ekwCTIClients + 1;
		public static readonly int ekwLogoutReasonRequired = ekwNotReadyReasonRequired + 1;
		public static readonly int ekwFilterTarget = ekwLogoutReasonRequired + 1;
		public static readonly int ekwCCT = ekwFilterTarget + 1;
		public static readonly int ekwSupervisorReference = ekwCCT + 1;
		public static readonly int ekwAgentName = ekwSupervisorReference + 1;
		public static readonly int ekwSupervisorAgentState = ekwAgentName + 1;
		public static readonly int ekwFilterGroup = ekwSupervisorAgentState + 1;
		public static readonly int ekwGlobalConfigSvrA = ekwFilterGroup + 1;
		public static readonly int ekwGlobalConfigSvrB = ekwGlobalConfigSvrA + 1;
		/// <summary>
		/// ekwWarnIfAlreadyLoggedIn is 598. ekwRejectIfAlreadyLoggedIn, further down, is 677.
		/// </summary>
		public static readonly int ekwWarnIfAlreadyLoggedIn = ekwGlobalConfigSvrB + 1;
		public static readonly int ekwDontSaveState = ekwWarnIfAlreadyLoggedIn + 1;
		public static readonly int ekwAllOnlineForPeriph = ekwDontSaveState + 1;
		public static readonly int ekwPasswordEncryptiontype = ekwAllOnlineForPeriph + 1;
		/// <summary>
		/// The tone keys are consecutive: ekwDtmf 602, ekwDialTone 603, ekwOriginatingTone 604,
		/// ekwRingInTone 605 and ekwAllTones 606. ekwDTMFString is a separate key at 433.
		/// </summary>
		public static readonly int ekwDtmf = ekwPasswordEncryptiontype + 1;
		public static readonly int ekwDialTone = ekwDtmf + 1;
		public static readonly int ekwOriginatingTone = ekwDialTone + 1;
		public static readonly int ekwRingInTone = ekwOriginatingTone + 1;
		public static readonly int ekwAllTones = ekwRingInTone + 1;
		public static readonly int ekwICMEnterpriseUniqueID = ekwAllTones + 1;
		/// <summary>
		/// The status keys run from ekwStatusSystem at 608 to ekwStatusInstrument at 613, six in a
		/// row.
		/// </summary>
		public static readonly int ekwStatusSystem = ekwICMEnterpriseUniqueID + 1;
		public static readonly int ekwStatusCTIServer = ekwStatusSystem + 1;
		public static readonly int ekwStatusCtiServerDriver = ekwStatusCTIServer + 1;
		public static readonly int ekwStatusCentralController = ekwStatusCtiServerDriver + 1;
		public static readonly int ekwStatusPeripherals = ekwStatusCentralController + 1;
		public static readonly int ekwStatusInstrument = ekwStatusPeripherals + 1;
		public static readonly int ekwDialPadSoundVolume = ekwStatusInstrument + 1;
		public static readonly int ekwScreenPreferences = ekwDialPadSoundVolume + 1;
		public static readonly int ekwMakeCall = ekwScreenPreferences + 1;
		public static readonly int ekwCallOptionsBitMask = ekwMakeCall + 1;
		public static readonly int ekwSkillGroupStatistics = ekwCallOptionsBitMask + 1;
		public static readonly int ekwGrid = ekwSkillGroupStatistics + 1;
		public static readonly int ekwColumns = ekwGrid + 1;
		public static readonly int ekwHeader = ekwColumns + 1;
		public static readonly int ekwWidth = ekwHeader + 1;
		public static readonly int ekwAgent = ekwWidth + 1;
		/// <summary>
		/// ekwCallsHandledToday is 624. ekwHandledCallsToday in the statistics section is 133, so
		/// the two word orders are different keys.
		/// </summary>
		public static readonly int ekwCallsHandledToday = ekwAgent + 1;
		public static readonly int ekwTimeLoggedInToday = ekwCallsHandledToday + 1;
		public static readonly int ekwTimeTalkingToday = ekwTimeLoggedInToday + 1;
		public static readonly int ekwTimeHoldingToday = ekwTimeTalkingToday + 1;
		public static readonly int ekwTimeNotReadyToday = ekwTimeHoldingToday + 1;
		public static readonly int ekwAvgTalkTimeToday = ekwTimeNotReadyToday + 1;
		public static readonly int ekwAvgHoldTimeToday = ekwAvgTalkTimeToday + 1;
		public static readonly int ekwAvgHandleTimeToday = ekwAvgHoldTimeToday + 1;
		public static readonly int ekwAvgIdleTimeToday = ekwAvgHandleTimeToday + 1;
		public static readonly int ekwPercentUtilizationToday = ekwAvgIdleTimeToday + 1;
		public static readonly int ekwAgentStatistics = ekwPercentUtilizationToday + 1;
		public static readonly int ekwTimeReadyToday = ekwAgentStatistics + 1;
		public static readonly int ekwChatMessage = ekwTimeReadyToday + 1;
		public static readonly int ekwChatSource = ekwChatMessage + 1;
		public static readonly int ekwProfileName = ekwChatSource + 1;
		public static readonly int ekwShowFiledBitMask = ekwProfileName + 1;
		public static readonly int ekwLogin = ekwShowFiledBitMask + 1;
		public static readonly int ekwConnectionProfiles = ekwLogin + 1;
		public static readonly int ekwDistributionFilterList = ekwConnectionProfiles + 1;
		public static readonly int ekwDistributionConnectionList = ekwDistributionFilterList + 1;
		/// <summary>
		/// The Avg run spans 644 to 664. ekwAvgCallsQTimeNow is 644, the ToHalf averages take 645
		/// to 654, and the Today averages 655 to 664. Matching positions are ten apart:
		/// ekwAvgHandledCallsTalkTimeToHalf is 648 and ekwAvgHandledCallsTalkTimeToday is 658.
		/// </summary>
		public static readonly int ekwAvgCallsQTimeNow = ekwDistributionConnectionList + 1;
		public static readonly int ekwAvgAgentOutCallsTalkTimeToHalf = ekwAvgCallsQTimeNow + 1;
		public static readonly int ekwAvgAgentOutCallsTimeToHalf = ekwAvgAgentOutCallsTalkTimeToHalf + 1;
		public static readonly int ekwAvgAgentOutCallsHeldTimeToHalf = ekwAvgAgentOutCallsTimeToHalf + 1;
		public static readonly int ekwAvgHandledCallsTalkTimeToHalf = ekwAvgAgentOutCallsHeldTimeToHalf + 1;
		public static readonly int ekwAvgHandledCallsAfterCallTimeToHalf = ekwAvgHandledCallsTalkTimeToHalf + 1;
		public static readonly int ekwAvgHandledCallsTimeToHalf = ekwAvgHandledCallsAfterCallTimeToHalf + 1;
		public static readonly int ekwAvgIncomingCallsHeldTimeToHalf = ekwAvgHandledCallsTimeToHalf + 1;
		public static readonly int ekwAvgInternalCallsRcvdTimeToHalf = ekwAvgIncomingCallsHeldTimeToHalf + 1;
		public static readonly int ekwAvgInternalCallsHeldTimeToHalf = ekwAvgInternalCallsRcvdTimeToHalf + 1;
		public static readonly int ekwAvgCallsQTimeHalf = ekwAvgInternalCallsHeldTimeToHalf + 1;
		public static readonly int ekwAvgAgentOutCallsTalkTimeToday = ekwAvgCallsQTimeHalf + 1;
		public static readonly int ekwAvgAgentOutCallsTimeToday = ekwAvgAgentOutCallsTalkTimeToday + 1;
		public static readonly int ekwAvgAgentOutCallsHeldTimeToday = ekwAvgAgentOutCallsTimeToday + 1;
		public static readonly int ekwAvgHandledCallsTalkTimeToday = ekwAvgAgentOutCallsHeldTimeToday + 1;
		public static readonly int ekwAvgHandledCallsAfterCallTimeToday = ekwAvgHandledCallsTalkTimeToday + 1;
		public static readonly int ekwAvgHandledCallsTimeToday = ekwAvgHandledCallsAfterCallTimeToday + 1;
		public static readonly int ekwAvgIncomingCallsHeldTimeToday = ekwAvgHandledCallsTimeToday + 1;
		public static readonly int ekwAvgInternalCallsRcvdTimeToday = ekwAvgIncomingCallsHeldTimeToday + 1;
		public static readonly int ekwAvgInternalCallsHeldTimeToday = ekwAvgInternalCallsRcvdTimeToday + 1;
		public static readonly int ekwAvgCallsQTimeToday = ekwAvgInternalCallsHeldTimeToday + 1;
		public static readonly int ekwMeasuredCallQTime = ekwAvgCallsQTimeToday + 1;
		public static readonly int ekwDeviceUniqueObjectID = ekwMeasuredCallQTime + 1;
		public static readonly int ekwIsTransferController = ekwDeviceUniqueObjectID + 1;
		public static readonly int ekwFinalAttempt = ekwIsTransferController + 1;
		public static readonly int ekwEccId = ekwFinalAttempt + 1;
		public static readonly int ekwEccShortId = ekwEccId + 1;
		public static readonly int ekwEccBaId = ekwEccShortId + 1;
		public static readonly int ekwCurrentTime = ekwEccBaId + 1;
		public static readonly int ekwThresholdTime = ekwCurrentTime + 1;
		public static readonly int ekwCurrentProfile = ekwThresholdTime + 1;
		public static readonly int ekwDisableSkillgroupStatistics = ekwCurrentProfile + 1;
		public static readonly int ekwDisableAgentStatistics = ekwDisableSkillgroupStatistics + 1;
		/// <summary>
		/// ekwRejectIfAlreadyLoggedIn is 677, ekwLoginTimeout 678 and ekwLoginTime 679.
		/// ekwLoginName later is 718.
		/// </summary>
		public static readonly int ekwRejectIfAlreadyLoggedIn = ekwDisableAgentStatistics + 1;
		public static readonly int ekwLoginTimeout = ekwRejectIfAlreadyLoggedIn + 1;
		public static readonly int ekwLoginTime = ekwLoginTimeout + 1;
		public static readonly int ekwIsAgentTeamMember = ekwLoginTime + 1;
		public static readonly int ekwAudioMode = ekwIsAgentTeamMember + 1;
		/// <summary>
		/// ekwSMSessionStatus is 682. ekwSMSessionKey is 715 and ekwSMManagerMode is 722.
		/// </summary>
		public static readonly int ekwSMSessionStatus = ekwAudioMode + 1;
		public static readonly int ekwMonitoredUniquObjectId = ekwSMSessionStatus + 1;
		public static readonly int ekwMonitoredDeviceIPAddress = ekwMonitoredUniquObjectId + 1;
		public static readonly int ekwMediaTerminationPort = ekwMonitoredDeviceIPAddress + 1;
		public static readonly int ekwIPCCSilentMonitorEnabled = ekwMediaTerminationPort + 1;
		public static readonly int ekwTextMessage = ekwIPCCSilentMonitorEnabled + 1;
		public static readonly int ekwTracemask = ekwTextMessage + 1;
		public static readonly int ekwCILClientID = ekwTracemask + 1;
		public static readonly int ekwMissedHeartBeats = ekwCILClientID + 1;
		public static readonly int ekwAgentSummarySystemStatus = ekwMissedHeartBeats + 1;
		public static readonly int ekwDoDefaultMessageHandling = ekwAgentSummarySystemStatus + 1;
		public static readonly int ekwMonitoringHostName = ekwDoDefaultMessageHandling + 1;
		public static readonly int ekwForcedDisconnect = ekwMonitoringHostName + 1;
		public static readonly int ekwSilentMonitorForceMonitoredMode = ekwForcedDisconnect + 1;
		public static readonly int ekwRouterCallKeySequenceNumber = ekwSilentMonitorForceMonitoredMode + 1;
		public static readonly int ekwTrunkNumber = ekwRouterCallKeySequenceNumber + 1;
		public static readonly int ekwTrunkGroupNumber = ekwTrunkNumber + 1;
		public static readonly int ekwAgentAvailabilityStatus = ekwTrunkGroupNumber + 1;
		public static readonly int ekwAgentsICMAvailable = ekwAgentAvailabilityStatus + 1;
		public static readonly int ekwAgentsApplicationAvailable = ekwAgentsICMAvailable + 1;
		public static readonly int ekwICMAvailableTimeSession = ekwAgentsApplicationAvailable + 1;
		public static readonly int ekwRoutableTimeSession = ekwICMAvailableTimeSession + 1;
		public static readonly int ekwICMAvailableTimeToday = ekwRoutableTimeSession + 1;
		public static readonly int ekwRoutableTimeToday = ekwICMAvailableTimeToday + 1;
		/// <summary>
		/// ekwTOS is 706. ekwSMSTOS further down is 734.
		/// </summary>
		public static readonly int ekwTOS = ekwRoutableTimeToday + 1;
		public static readonly int ekwConnectTimeout = ekwTOS + 1;
		public static readonly int ekwMonitorSessionSnapshotMode = ekwConnectTimeout + 1;
		public static readonly int ekwSavedAgentId = ekwMonitorSessionSnapshotMode + 1;
		public static readonly int ekwOriginatingServerID = ekwSavedAgentId + 1;
		public static readonly int ekwOriginatingClientID = ekwOriginatingServerID + 1;
		public static readonly int ekwStatusCode = ekwOriginatingClientID + 1;
		public static readonly int ekwMonitoringIPAddress = ekwStatusCode + 1;
		public static readonly int ekwMonitoringIPPort = ekwMonitoringIPAddress + 1;
		public static readonly int ekwSMSessionKey = ekwMonitoringIPPort + 1;
		public static readonly int ekwTargetCILClientID = ekwSMSessionKey + 1;
		public static readonly int ekwRecordType = ekwTargetCILClientID + 1;
		public static readonly int ekwLoginName = ekwRecordType + 1;
		public static readonly int ekwNumRecords = ekwLoginName + 1;
		public static readonly int ekwHeartbeatTimeout = ekwNumRecords + 1;
		/// <summary>
		/// ekwInvalid is 721, an ordinary in-range keyword. Code that tests for a keyword that was
		/// not found must compare with ekwUnknownKeyword, -1, not with this field.
		/// </summary>
		public static readonly int ekwInvalid = ekwHeartbeatTimeout + 1;
		public static readonly int ekwSMManagerMode = ekwInvalid + 1;
		public static readonly int ekwSupervisorMode = ekwSMManagerMode + 1;
		public static readonly int ekwDriverID = ekwSupervisorMode + 1;
		public static readonly int ekwMonitorModePwd = ekwDriverID + 1;
		public static readonly int ekwSecureConnection = ekwMonitorModePwd + 1;
		public static readonly int ekwConfigType = ekwSecureConnection + 1;
		public static readonly int ekwConfigurationInformation = ekwConfigType + 1;
		public static readonly int ekwAgentSkillTarget = ekwConfigurationInformation + 1;
		public static readonly int ekwBlockAllEvents = ekwAgentSkillTarget + 1;
		public static readonly int ekwIsAuthenticated = ekwBlockAllEvents + 1;
		/// <summary>
		/// ekwSMSAddr through ekwSMSRetries take 732 to 736. ekwSMSCluster, ekwSMSConnectInfo and
		/// ekwSMSForwardRequest come later at 743, 745 and 746.
		/// </summary>
		public static readonly int ekwSMSAddr = ekwIsAuthenticated + 1;
		public static readonly int ekwSMSListenPort = ekwSMSAddr + 1;
		public static readonly int ekwSMSTOS = ekwSMSListenPort + 1;
		public static readonly int ekwSMSHeartbeats = ekwSMSTOS + 1;
		public static readonly int ekwSMSRetries = ekwSMSHeartbeats + 1;
		public static readonly int ekwMonitoredDeviceIPPort = ekwSMSRetries + 1;
		public static readonly int ekwPCAPDevice = ekwMonitoredDeviceIPPort + 1;
		public static readonly int ekwRemoteLogin = ekwPCAPDevice + 1;
		public static readonly int ekwAgentRemoteNumber = ekwRemoteLogin + 1;
		public static readonly int ekwAgentCallMode = ekwAgentRemoteNumber + 1;
		public static readonly int ekwRasCallMode = ekwAgentCallMode + 1;
		public static readonly int ekwSMSCluster = ekwRasCallMode + 1;
		public static readonly int ekwSilentMonitorService = ekwSMSCluster + 1;
		public static readonly int ekwSMSConnectInfo = ekwSilentMonitorService + 1;
		public static readonly int ekwSMSForwardRequest = ekwSMSConnectInfo + 1;
		/// <summary>
		/// ekwProductVersion is 747. It is not ekwVersionNumber, which is 1.
		/// </summary>
		public static readonly int ekwProductVersion = ekwSMSForwardRequest + 1;
		/// <summary>
		/// The silent-monitor keys from ekwSilentMonitorInitiator at 748 through
		/// ekwSilentMonitorStatus at 757 are consecutive. ekwSilentMonitorService at 744 and
		/// ekwSilentMonitorForceMonitoredMode at 695 sit outside this block.
		/// </summary>
		public static readonly int ekwSilentMonitorInitiator = ekwProductVersion + 1;
		public static readonly int ekwSilentMonitorTarget = ekwSilentMonitorInitiator + 1;
		public static readonly int ekwSilentMonitorMode = ekwSilentMonitorTarget + 1;
		public static readonly int ekwSilentMonitorInitiatingAgentUID = ekwSilentMonitorMode + 1;
		public static readonly int ekwSilentMonitorTargetAgentUID = ekwSilentMonitorInitiatingAgentUID + 1;
		public static readonly int ekwSilentMonitorInitiatingDeviceID = ekwSilentMonitorTargetAgentUID + 1;
		public static readonly int ekwSilentMonitorTargetDeviceID = ekwSilentMonitorInitiatingDeviceID + 1;
		public static readonly int ekwSilentMonitorCallUID = ekwSilentMonitorTargetDeviceID + 1;
		public static readonly int ekwSilentMonitorCallDisposition = ekwSilentMonitorCallUID + 1;
		public static readonly int ekwSilentMonitorStatus = ekwSilentMonitorCallDisposition + 1;
		public static readonly int ekwNumSilentMonitorTargetCalls = ekwSilentMonitorStatus + 1;
		/// <summary>
		/// ekwStopSMNonACDCall is 759, the highest number held by a keyword.
		/// ekwNumSilentMonitorTargetCalls, just above, is 758.
		/// </summary>
		public static readonly int ekwStopSMNonACDCall = ekwNumSilentMonitorTargetCalls + 1;
		/// <summary>
		/// ekwKeywordEnd is 760, one more than ekwStopSMNonACDCall. So every keyword from
		/// ekwInvokeID to ekwStopSMNonACDCall satisfies 0 &lt;= k &lt; ekwKeywordEnd, and an array
		/// of length ekwKeywordEnd has one slot per keyword. Because each field is exactly one
		/// above the last, no two fields share a number. A new keyword belongs just above this
		/// line, with this line pointed at it; a field added below would get 761 and fall outside
		/// that range.
		/// </summary>
		public static readonly int ekwKeywordEnd = ekwStopSMNonACDCall + 1;
	}
}
