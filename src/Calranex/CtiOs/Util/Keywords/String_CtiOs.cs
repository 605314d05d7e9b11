/*
 * Gathers the keyword strings used by the CtiOs code as public members, each named in upper case
 * with an S_ prefix and holding the exact mixed-case text. There are no methods, instance fields
 * or mutable state, so no call order applies; other code reads a member by its qualified name
 * instead of spelling the text out. Every member but the last is const, so its value is copied
 * into callers at compile time, while the last is static readonly and is read at run time. Many
 * keys form families built from one stem plus a time-window suffix, or Type/CallID/DeviceID sets,
 * and some values differ from their symbol in case or spelling.
 */
namespace Calranex.CtiOs.Util.Keywords
{
    /// <summary>
    /// A struct whose members are all const except one static readonly field. Const members are
    /// implicitly static, so an instance made with new String_CtiOs() carries no data, and every
    /// member is reached through the type name. A const value is copied into each assembly that
    /// uses it when that assembly is compiled, so changing a value here reaches other assemblies
    /// only after they are rebuilt. The compiler rejects two members with the same name, but
    /// nothing in the language rejects two members with the same value, so a new key must be
    /// checked against the existing text by hand.
    /// </summary>
    public struct String_CtiOs
    {
        #region GENERAL

		/// <summary>
		/// The values are plain text and the == operator on strings is ordinal and case-sensitive,
		/// so "Invalid" and "invalid" are different strings under it. Keep each value exactly as
		/// written: code elsewhere sees only the text, not the symbol, and where a value's case or
		/// spelling departs from its symbol, as several further down do, the value is what counts.
		/// </summary>
		public const string S_INVALID								= "Invalid";
        public const string S_INVOKEID                              = "InvokeID";
        public const string S_VERSIONNUMBER                         = "VersionNumber";
        public const string S_IDLETIMEOUT                           = "IdleTimeout";
        public const string S_PERIPHERALID                          = "PeripheralID";
        public const string S_SERVICEMASK                           = "ServiceMask";
        public const string S_CALLMSGMASK                           = "CallMsgMask";
        public const string S_AGENTSTATEMASK                        = "AgentStateMask";
        public const string S_RESERVED                              = "Reserved";
        public const string S_PGSTATUS                              = "PGStatus";
        public const string S_PERIPHERALTYPE                        = "PeripheralType";
        public const string S_AGENTSTATE                            = "AgentState";
        public const string S_STATUS                                = "Status";
        public const string S_NUMCTICLIENTS                         = "NumCTIClients";
        /// <summary>
        /// ConnectionCallID and ConnectionDeviceIDType here, together with ConnectionDeviceID in
        /// the later device-ID block, form a set of three. The same call-ID, ID-type and device-ID
        /// pattern recurs for NewConnection, ActiveConnection, OtherConnection, HeldConnection,
        /// AgentConnection, SupervisorConnection, ConnectedParty and CallConnection. When adding or
        /// renaming one member of such a set, look for its two companions, which are not always
        /// next to it.
        /// </summary>
        public const string S_CONNECTIONCALLID                      = "ConnectionCallID";
        public const string S_CALLTYPE                              = "CallType";
        public const string S_CONNECTIONDEVICEIDTYPE                = "ConnectionDeviceIDType";
        public const string S_SERVICENUMBER                         = "ServiceNumber";
        public const string S_SERVICEID                             = "ServiceID";
        /// <summary>
        /// Each device-role key from AlertingDeviceType down to QueueDeviceType has a matching
        /// *DeviceID key in the block that starts at ConnectionDeviceID, with the same role word in
        /// both values. The two halves sit hundreds of members apart, so an added or renamed role
        /// needs a change in both places to keep the pairs in step.
        /// </summary>
        public const string S_ALERTINGDEVICETYPE                    = "AlertingDeviceType";
        public const string S_CALLINGDEVICETYPE                     = "CallingDeviceType";
        public const string S_CALLEDDEVICETYPE                      = "CalledDeviceType";
        public const string S_LASTREDIRECTDEVICETYPE                = "LastRedirectDeviceType";
        public const string S_LOCALCONNECTIONSTATE                  = "LocalConnectionState";
        public const string S_EVENTCAUSE                            = "EventCause";
        public const string S_SKILLGROUPNUMBER                      = "SkillGroupNumber";
        public const string S_SKILLGROUPID                          = "SkillGroupID";
        public const string S_ANSWERINGDEVICETYPE                   = "AnsweringDeviceType";
        public const string S_HOLDINGDEVICETYPE                     = "HoldingDeviceType";
        public const string S_RETRIEVINGDEVICETYPE                  = "RetrievingDeviceType";
        public const string S_RELEASINGDEVICETYPE                   = "ReleasingDeviceType";
        public const string S_FAILINGDEVICETYPE                     = "FailingDeviceType";
        /// <summary>
        /// PrimaryDeviceIDType with PrimaryCallID, and SecondaryDeviceIDType with SecondaryCallID,
        /// pair with PrimaryDeviceID and SecondaryDeviceID in the later device-ID block, giving two
        /// parallel three-key sets. NumParties sits between the two halves here but belongs to
        /// neither set.
        /// </summary>
        public const string S_PRIMARYDEVICEIDTYPE                   = "PrimaryDeviceIDType"; 
        public const string S_PRIMARYCALLID                         = "PrimaryCallID"; 
        public const string S_NUMPARTIES                            = "NumParties"; 
        public const string S_SECONDARYDEVICEIDTYPE                 = "SecondaryDeviceIDType";
        public const string S_SECONDARYCALLID                       = "SecondaryCallID";
        public const string S_CONTROLLERDEVICETYPE                  = "ControllerDeviceType";
        public const string S_ADDEDPARTYDEVICETYPE                  = "AddedPartyDeviceType";
        public const string S_TRANSFERRINGDEVICETYPE                = "TransferringDeviceType";
        public const string S_TRANSFERREDDEVICETYPE                 = "TransferredDeviceType";
        public const string S_DIVERTINGDEVICETYPE                   = "DivertingDeviceType";
        public const string S_STATEDURATION                         = "StateDuration";
        public const string S_QUEUEDEVICETYPE                       = "QueueDeviceType";
        public const string S_NUMQUEUED                             = "NumQueued";
        /// <summary>
        /// SystemEventID is followed by exactly three numbered argument keys, Arg1 to Arg3; the
        /// type defines no fourth argument key, so any further argument would need a new member
        /// here.
        /// </summary>
        public const string S_SYSTEMEVENTID                         = "SystemEventID";
        public const string S_SYSTEMEVENTARG1                       = "SystemEventArg1";
        public const string S_SYSTEMEVENTARG2                       = "SystemEventArg2";
        public const string S_SYSTEMEVENTARG3                       = "SystemEventArg3";
        /// <summary>
        /// LineHandle and LineType have Flt-prefixed counterparts further down (FltLineHandle,
        /// FltLineType), as SkillGroupNumber, SkillGroupID, SkillGroupPriority and SkillGroupState
        /// do. Each Flt key is a separate string; nothing in this type links it to the plain key
        /// with the same stem.
        /// </summary>
        public const string S_LINEHANDLE                            = "LineHandle";
        public const string S_LINETYPE                              = "LineType";
        /// <summary>
        /// NewConnectionCallID and NewConnectionDeviceIDType pair with NewConnectionDeviceID in the
        /// later block to complete the three-key connection set for this role.
        /// </summary>
        public const string S_NEWCONNECTIONCALLID                   = "NewConnectionCallID";
        public const string S_NEWCONNECTIONDEVICEIDTYPE             = "NewConnectionDeviceIDType";
        public const string S_SKILLGROUPPRIORITY                    = "SkillGroupPriority";
        public const string S_OBJECTSTATE                           = "ObjectState";
        /// <summary>
        /// TrunkUsedDeviceType pairs with TrunkUsedDeviceID further down, while TrunkNumber and
        /// TrunkGroupNumber near the end of the type are separate keys with a different stem.
        /// </summary>
        public const string S_TRUNKUSEDDEVICETYPE                   = "TrunkUsedDeviceType"; 
        public const string S_FAILURECODE                           = "FailureCode"; 
        public const string S_NUMSKILLGROUPS                        = "NumSkillGroups"; 
        public const string S_EVENTREASONCODE                       = "EventReasonCode"; 
        /// <summary>
        /// Active, Other and Held connections each get CallID, DeviceIDType and DeviceID keys here.
        /// Shorter forms ActiveConnDeviceID, OtherConnDeviceID and HeldConnDeviceID appear later
        /// with different text, so for example "ActiveConnectionDeviceID" and "ActiveConnDeviceID"
        /// are two distinct keys and one cannot stand in for the other.
        /// </summary>
        public const string S_ACTIVECONNECTIONCALLID                = "ActiveConnectionCallID";
        public const string S_ACTIVECONNECTIONDEVICEIDTYPE          = "ActiveConnectionDeviceIDType";
        public const string S_ACTIVECONNECTIONDEVICEID              = "ActiveConnectionDeviceID";
        public const string S_OTHERCONNECTIONCALLID                 = "OtherConnectionCallID";
        public const string S_OTHERCONNECTIONDEVICEID               = "OtherConnectionDeviceID";
        public const string S_OTHERCONNECTIONDEVICEIDTYPE           = "OtherConnectionDeviceIDType";
        public const string S_HELDCONNECTIONCALLID                  = "HeldConnectionCallID";
        public const string S_HELDCONNECTIONDEVICEID                = "HeldConnectionDeviceID";
        public const string S_HELDCONNECTIONDEVICEIDTYPE            = "HeldConnectionDeviceIDType";
        public const string S_CALLPLACEMENTTYPE                     = "CallPlacementType";
        public const string S_CALLMANNERTYPE                        = "CallMannerType";
        public const string S_CONSULTTYPE                           = "ConsultType";
        public const string S_FACILITYTYPE                          = "FacilityType";
        public const string S_PRIORITY                              = "Priority";
        public const string S_POSTROUTE                             = "PostRoute";
        /// <summary>
        /// Reservation is a single key. The per-window statistics families whose values start with
        /// "ReserveCalls" and "ReservationCalls" are two further, separate sets, and their values
        /// differ from this one and from each other in every member.
        /// </summary>
        public const string S_RESERVATION                           = "Reservation"; 
        public const string S_ALERTRINGS                            = "AlertRings"; 
        public const string S_ALERTCALLERFIRST                      = "AlertCallerFirst"; 
        public const string S_ANSWERINGMACHINE                      = "AnsweringMachine"; 
        public const string S_ALLOCATIONSTATE                       = "AllocationState"; 
        public const string S_TYPEOFDEVICE                          = "TypeOfDevice"; 
        public const string S_CLASSOFDEVICE                         = "ClassOfDevice"; 
        public const string S_NUMLINES                              = "NumLines"; 
        public const string S_NUMCALLDEVICES                        = "NumCallDevices"; 
        public const string S_NUMCALLS                              = "NumCalls"; 
        public const string S_TONEDURATION                          = "ToneDuration"; 
        public const string S_PAUSEDURATION                         = "PauseDuration"; 
        public const string S_SKILLGROUPSTATE                       = "SkillGroupState"; 
        public const string S_QUERYDEVICEDATATYPE                   = "QueryDeviceDataType"; 
        public const string S_PERIPHERALERRORCODE                   = "PeripheralErrorCode"; 
        public const string S_AGENTWORKMODE                         = "AgentWorkMode"; 
        /// <summary>
        /// MonitorID and MonitoredDeviceType here, with MonitoredDeviceID later, follow the same
        /// type and ID split as the other device roles. MonitoredUniqueObjectID,
        /// MonitoredDeviceIPAddress and MonitoredDeviceIPPort further down share the stem but are
        /// separate keys.
        /// </summary>
        public const string S_MONITORID                             = "MonitorID";
        public const string S_MONITOREDDEVICETYPE                   = "MonitoredDeviceType";
        public const string S_CALLOPTION                            = "CallOption";
        public const string S_DESTINATIONCOUNTRY                    = "DestinationCountry";
        public const string S_ANSWERDETECTMODE                      = "AnswerDetectMode";
        public const string S_ANSWERDETECTTIME                      = "AnswerDetectTime";
        /// <summary>
        /// The two answer-detect control keys are numbered 1 and 2 in both symbol and value; there
        /// is no unnumbered AnswerDetectControl key.
        /// </summary>
        public const string S_ANSWERDETECTCONTROL1                  = "AnswerDetectControl1";
        public const string S_ANSWERDETECTCONTROL2                  = "AnswerDetectControl2";
        public const string S_CLIENTPORT                            = "ClientPort";
        public const string S_SESSIONID                             = "SessionID";
        public const string S_SERVICESGRANTED                       = "ServicesGranted";
        public const string S_PERIPHERALONLINE                      = "PeripheralOnline";
        public const string S_DISTRIBUTION							= "Distribution";
        /// <summary>
        /// These three keys use the suffix Now. The same queue stems return in the Half, Today and
        /// 5 windows below, but the Session window has no queue keys, so CallsQ has four windows
        /// while the agent stems have four different ones.
        /// </summary>
        public const string S_CALLSQNOW                             = "CallsQNow";
        public const string S_CALLSQTIMENOW                         = "CallsQTimeNow";
        public const string S_LONGESTCALLQNOW                       = "LongestCallQNow";
        /// <summary>
        /// The ToHalf block lists its stems in a fixed order: AvailTime, LoggedOnTime,
        /// NotReadyTime, five AgentOutCalls keys, three HandledCalls keys, two IncomingCallsHeld
        /// keys, two InternalCallsRcvd keys, two InternalCallsHeld keys, then three queue keys. The
        /// Today, Session and To5 blocks that follow reuse most of these stems, which makes it easy
        /// to check a window for a missing member by comparing blocks line by line.
        /// </summary>
        public const string S_AVAILTIMETOHALF                       = "AvailTimeToHalf";
        public const string S_LOGGEDONTIMETOHALF                    = "LoggedOnTimeToHalf";
        /// <summary>
        /// This value spells the suffix "toHalf" with a lower-case t, unlike the other keys of this
        /// block, which end in "ToHalf". Under ordinal comparison a string built as the stem plus
        /// "ToHalf" does not equal it, so use this constant rather than assembling the text.
        /// </summary>
        public const string S_NOTREADYTIMETOHALF                    = "NotReadyTimetoHalf";
        public const string S_AGENTOUTCALLSTOHALF                   = "AgentOutCallsToHalf";
        public const string S_AGENTOUTCALLSTALKTIMETOHALF           = "AgentOutCallsTalkTimeToHalf";
        public const string S_AGENTOUTCALLSTIMETOHALF               = "AgentOutCallsTimeToHalf";
        public const string S_AGENTOUTCALLSHELDTOHALF               = "AgentOutCallsHeldToHalf";
        public const string S_AGENTOUTCALLSHELDTIMETOHALF           = "AgentOutCallsHeldTimeToHalf";
        public const string S_HANDLEDCALLSTOHALF                    = "HandledCallsToHalf";
        public const string S_HANDLEDCALLSTALKTIMETOHALF            = "HandledCallsTalkTimeToHalf";
        public const string S_HANDLEDCALLSTIMETOHALF                = "HandledCallsTimeToHalf";
        public const string S_INCOMINGCALLSHELDTOHALF               = "IncomingCallsHeldToHalf";
        public const string S_INCOMINGCALLSHELDTIMETOHALF           = "IncomingCallsHeldTimeToHalf";
        /// <summary>
        /// The ToHalf block spells the received-call stem "Rcvd". The Today block uses "Recvd" for
        /// the same stem, and later members add "Rcvd" forms for Today and Session as well, so both
        /// spellings exist as distinct keys, and the one to use is the one whose exact text the
        /// other side of the exchange expects.
        /// </summary>
        public const string S_INTERNALCALLSRCVDTOHALF               = "InternalCallsRcvdToHalf";
        public const string S_INTERNALCALLSRCVDTIMETOHALF           = "InternalCallsRcvdTimeToHalf";
        public const string S_INTERNALCALLSHELDTOHALF               = "InternalCallsHeldToHalf";
        /// <summary>
        /// This value begins "Internalcalls" with a lower-case c, while its symbol and the other
        /// InternalCalls values use "InternalCalls". The two forms are different strings under
        /// ordinal comparison, so this constant, not a retyped string, is the reliable way to refer
        /// to it.
        /// </summary>
        public const string S_INTERNALCALLSHELDTIMETOHALF           = "InternalcallsHeldTimeToHalf";
        /// <summary>
        /// The queue keys of this window end in "Half" without "To" (CallsQHalf, CallsQTimeHalf,
        /// LongestCallQHalf), and the five-unit versions further down end in "5" without "To".
        /// Appending "ToHalf" or "To5" to a queue stem therefore matches none of these keys, unlike
        /// the agent stems around them.
        /// </summary>
        public const string S_CALLSQHALF                            = "CallsQHalf";
        public const string S_CALLSQTIMEHALF                        = "CallsQTimeHalf";
        public const string S_LONGESTCALLQHALF                      = "LongestCallQHalf";
        /// <summary>
        /// The Today block repeats the ToHalf stems in the same order, from AvailTime through
        /// LongestCallQ, except that the received-call pair is spelled "Recvd" here. For example,
        /// InternalCallsRcvdToHalf has the Today partner InternalCallsRecvdToday in this block and
        /// a second Today key, InternalCallsRcvdToday, added further down.
        /// </summary>
        public const string S_AVAILTIMETODAY                        = "AvailTimeToday";
        public const string S_LOGGEDONTIMETODAY                     = "LoggedOnTimeToday";
        public const string S_NOTREADYTIMETODAY                     = "NotReadyTimeToday";
        public const string S_AGENTOUTCALLSTODAY                    = "AgentOutCallsToday";
        public const string S_AGENTOUTCALLSTALKTIMETODAY            = "AgentOutCallsTalkTimeToday";
        public const string S_AGENTOUTCALLSTIMETODAY                = "AgentOutCallsTimeToday";
        public const string S_AGENTOUTCALLSHELDTODAY                = "AgentOutCallsHeldToday";
        public const string S_AGENTOUTCALLSHELDTIMETODAY            = "AgentOutCallsHeldTimeToday";
        public const string S_HANDLEDCALLSTODAY                     = "HandledCallsToday";
        public const string S_HANDLEDCALLSTALKTIMETODAY             = "HandledCallsTalkTimeToday";
        public const string S_HANDLEDCALLSTIMETODAY                 = "HandledCallsTimeToday";
        public const string S_INCOMINGCALLSHELDTODAY                = "IncomingCallsHeldToday";
        public const string S_INCOMINGCALLSHELDTIMETODAY            = "IncomingCallsHeldTimeToday";
        public const string S_INTERNALCALLSRECVDTODAY               = "InternalCallsRecvdToday";
        public const string S_INTERNALCALLSRECVDTIMETODAY           = "InternalCallsRecvdTimeToday";
        public const string S_INTERNALCALLSHELDTODAY                = "InternalCallsHeldToday";
        public const string S_INTERNALCALLSHELDTIMETODAY            = "InternalCallsHeldTimeToday";
        public const string S_CALLSQTODAY                           = "CallsQToday";
        public const string S_CALLSQTIMETODAY                       = "CallsQTimeToday";
        public const string S_LONGESTCALLQTODAY                     = "LongestCallQToday";
        /// <summary>
        /// The Session block carries the agent stems but, unlike Today and ToHalf, no queue keys.
        /// It adds InternalCallsSession and InternalCallsTimeSession, whose stem has neither a
        /// received nor a held part, alongside the received and held pairs.
        /// </summary>
        public const string S_AVAILTIMESESSION                      = "AvailTimeSession";
        public const string S_LOGGEDONTIMESESSION                   = "LoggedOnTimeSession";
        public const string S_NOTREADYTIMESESSION                   = "NotReadyTimeSession";
        public const string S_AGENTOUTCALLSSESSION                  = "AgentOutCallsSession";
        public const string S_AGENTOUTCALLSTALKTIMESESSION          = "AgentOutCallsTalkTimeSession";
        public const string S_AGENTOUTCALLSTIMESESSION              = "AgentOutCallsTimeSession";
        public const string S_AGENTOUTCALLSHELDSESSION              = "AgentOutCallsHeldSession";
        public const string S_AGENTOUTCALLSHELDTIMESESSION          = "AgentOutCallsHeldTimeSession";
        public const string S_HANDLEDCALLSSESSION                   = "HandledCallsSession";
        public const string S_HANDLEDCALLSTALKTIMESESSION           = "HandledCallsTalkTimeSession";
        public const string S_HANDLEDCALLSTIMESESSION               = "HandledCallsTimeSession";
        public const string S_INCOMINGCALLSHELDSESSION              = "IncomingCallsHeldSession";
        public const string S_INCOMINGCALLSHELDTIMESESSION          = "IncomingCallsHeldTimeSession";
        public const string S_INTERNALCALLSSESSION                  = "InternalCallsSession";
        public const string S_INTERNALCALLSTIMESESSION              = "InternalCallsTimeSession";
        /// <summary>
        /// Here the received-call count is spelled "Recvd" while the matching time key on the next
        /// line is spelled "Rcvd"; a separate "InternalCallsRcvdSession" is added further down. So
        /// the Session window has two received-call count keys with different text and one time
        /// key.
        /// </summary>
        public const string S_INTERNALCALLSRECVDSESSION             = "InternalCallsRecvdSession";
        public const string S_INTERNALCALLSRCVDTIMESESSION          = "InternalCallsRcvdTimeSession";
        public const string S_INTERNALCALLSHELDSESSION              = "InternalCallsHeldSession";
        public const string S_INTERNALCALLSHELDTIMESESSION          = "InternalCallsHeldTimeSession";
        /// <summary>
        /// InternalCallsToday and InternalCallsTimeToday complete the plain InternalCalls pair for
        /// the Today window, matching the Session pair above. No ToHalf or To5 key exists for this
        /// plain stem.
        /// </summary>
        public const string S_INTERNALCALLSTODAY                    = "InternalCallsToday";
        public const string S_INTERNALCALLSTIMETODAY                = "InternalCallsTimeToday";
        public const string S_NUMNAMEDVARIABLES                     = "NumNamedVariables";
        public const string S_NUMNAMEDARRAYS                        = "NumNamedArrays";
        /// <summary>
        /// HandledCallsAfterCallTime gets its Session, ToHalf and Today keys here, apart from the
        /// other HandledCalls keys of those windows. Its To5 key sits inside the To5 block between
        /// the TalkTime and Time keys, so a search by window block alone misses these three.
        /// </summary>
        public const string S_HANDLEDCALLSAFTERCALLTIMESESSION      = "HandledCallsAfterCallTimeSession";
        public const string S_HANDLEDCALLSAFTERCALLTIMETOHALF       = "HandledCallsAfterCallTimeToHalf";
        public const string S_HANDLEDCALLSAFTERCALLTIMETODAY        = "HandledCallsAfterCallTimeToday";
        /// <summary>
        /// These capability keys (MaxActiveCalls, MaxHeldCalls, MaxDevicesInConference,
        /// TransferConferenceSetup and the three Supported keys) are plain names with no window
        /// suffix; MaxTaskLimit, MaxTasks and MaxHeartbeats further down are separate keys that
        /// share only the Max prefix.
        /// </summary>
        public const string S_MAXACTIVECALLS                        = "MaxActiveCalls";
        public const string S_MAXHELDCALLS                          = "MaxHeldCalls";
        public const string S_MAXDEVICESINCONFERENCE                = "MaxDevicesInConference";
        public const string S_TRANSFERCONFERENCESETUP               = "TransferConferenceSetup";
        public const string S_CALLEVENTSSUPPORTED                   = "CallEventsSupported";
        public const string S_CALLCONTROLSUPPORTED                  = "CallControlSupported";
        public const string S_OTHERFEATURESSUPPORTED                = "OtherFeaturesSupported";
        public const string S_CCTIMESTAMP                           = "CCTimestamp";
        /// <summary>
        /// CallVariableMask is one of several mask keys spread over the type, with ServiceMask,
        /// CallMsgMask, AgentStateMask, DeskSettingsMask, EnablementMask, EventMask, TraceMask and
        /// SupervisorBtnEnablementMask. Each is its own string; none is formed from another.
        /// </summary>
        public const string S_CALLVARIABLEMASK                      = "CallVariableMask";
        public const string S_CALLEDPARTYDISPOSITION                = "CalledPartyDisposition";
        /// <summary>
        /// The Agents-prefixed keys continue later with AgentsTalkingAutoOut, AgentsTalkingPreview
        /// and AgentsTalkingReservation, and again with AgentsICMAvailable and
        /// AgentsApplicationAvailable. All are separate from the singular Agent keys, and "Agents"
        /// on its own is yet another key further down.
        /// </summary>
        public const string S_AGENTSLOGGEDON                        = "AgentsLoggedOn";
        public const string S_AGENTSAVAIL                           = "AgentsAvail";
        public const string S_AGENTSNOTREADY                        = "AgentsNotReady";
        public const string S_AGENTSREADY                           = "AgentsReady";
        public const string S_AGENTSTALKINGIN                       = "AgentsTalkingIn";
        public const string S_AGENTSTALKINGOUT                      = "AgentsTalkingOut";
        public const string S_AGENTSTALKINGOTHER                    = "AgentsTalkingOther";
        public const string S_AGENTSWORKNOTREADY                    = "AgentsWorkNotReady";
        public const string S_AGENTSWORKREADY                       = "AgentsWorkReady";
        public const string S_AGENTSBUSYOTHER                       = "AgentsBusyOther";
        public const string S_AGENTSRESERVED                        = "AgentsReserved";
        public const string S_AGENTSHOLD                            = "AgentsHold";
        /// <summary>
        /// The To5 block mirrors the ToHalf stems, including the "Rcvd" spelling, and places
        /// HandledCallsAfterCallTimeTo5 inside its HandledCalls group. To5 is the only window
        /// suffix that ends in a digit.
        /// </summary>
        public const string S_AVAILTIMETO5                          = "AvailTimeTo5";
        public const string S_LOGGEDONTIMETO5                       = "LoggedOnTimeTo5";
        public const string S_NOTREADYTIMETO5                       = "NotReadyTimeTo5";
        public const string S_AGENTOUTCALLSTO5                      = "AgentOutCallsTo5";
        public const string S_AGENTOUTCALLSTALKTIMETO5              = "AgentOutCallsTalkTimeTo5";
        public const string S_AGENTOUTCALLSTIMETO5                  = "AgentOutCallsTimeTo5";
        public const string S_AGENTOUTCALLSHELDTO5                  = "AgentOutCallsHeldTo5";
        public const string S_AGENTOUTCALLSHELDTIMETO5              = "AgentOutCallsHeldTimeTo5";
        public const string S_HANDLEDCALLSTO5                       = "HandledCallsTo5";
        public const string S_HANDLEDCALLSTALKTIMETO5               = "HandledCallsTalkTimeTo5";
        public const string S_HANDLEDCALLSAFTERCALLTIMETO5          = "HandledCallsAfterCallTimeTo5";
        public const string S_HANDLEDCALLSTIMETO5                   = "HandledCallsTimeTo5";
        public const string S_INCOMINGCALLSHELDTO5                  = "IncomingCallsHeldTo5";
        public const string S_INCOMINGCALLSHELDTIMETO5              = "IncomingCallsHeldTimeTo5";
        public const string S_INTERNALCALLSRCVDTO5                  = "InternalCallsRcvdTo5";
        public const string S_INTERNALCALLSRCVDTIMETO5              = "InternalCallsRcvdTimeTo5";
        public const string S_INTERNALCALLSHELDTO5                  = "InternalCallsHeldTo5";
        public const string S_INTERNALCALLSHELDTIMETO5              = "InternalCallsHeldTimeTo5";
        /// <summary>
        /// As in the Half window, the queue keys here drop "To": the values are "CallsQ5",
        /// "CallsQTime5" and "LongestCallQ5".
        /// </summary>
        public const string S_CALLSQ5                               = "CallsQ5";
        public const string S_CALLSQTIME5                           = "CallsQTime5";
        public const string S_LONGESTCALLQ5                         = "LongestCallQ5";
        public const string S_SUPERVISORYACTION                     = "SupervisoryAction";
        /// <summary>
        /// TeamID, ListTeamID and TeamUniqueID later in the type are three different keys; the
        /// symbol and the value differ for each, so the nearest name match is not a substitute.
        /// </summary>
        public const string S_TEAMID								= "TeamID";
		public const string S_NUMBEROFAGENTS						= "NumberOfAgents";
		public const string S_CONFIGOPERATION						= "ConfigOperation";
		public const string S_DIRECTION                             = "Direction";
		public const string S_RTPTYPE                               = "RTPType";
		public const string S_BITRATE                               = "BitRate";
		public const string S_ECHOCANCELLATION                      = "EchoCancellation";
		public const string S_PACKETSIZE                            = "PacketSize";
		public const string S_PAYLOADTYPE                           = "PayloadType";
		/// <summary>
		/// AgentConnection and SupervisorConnection each have CallID and DeviceIDType keys here;
		/// their DeviceID keys appear much later, next to ListTeamID, completing the usual
		/// three-key connection set for both roles.
		/// </summary>
		public const string S_AGENTCONNECTIONCALLID                 = "AgentConnectionCallID";
		public const string S_AGENTCONNECTIONDEVICEIDTYPE           = "AgentConnectionDeviceIDType";
		public const string S_SUPERVISORCONNECTIONCALLID            = "SupervisorConnectionCallID";
		public const string S_SUPERVISORCONNECTIONDEVICEIDTYPE      = "SupervisorConnectionDeviceIDType";
		public const string S_DESKSETTINGSMASK                      = "DeskSettingsMask";
		public const string S_WRAPUPDATAINCOMINGMODE                = "WrapupDataIncomingMode";
		public const string S_WRAPUPDATAOUTGOINGMODE                = "WrapupDataOutgoingMode";
		public const string S_LOGOUTNONACTIVITYTIME                 = "LogoutNonActivityTime";
		public const string S_QUALITYRECORDINGRATE                  = "QualityRecordingRate";
		public const string S_RINGNOANSWERTIME                      = "RingNoAnswerTime";
		public const string S_WORKMODETIMER                         = "WorkModeTimer";
		public const string S_RINGNOANSWERDN                        = "RingNoAnswerDN";
		public const string S_NUMBEROFAGENTTEAMS                    = "NumberOfAgentTeams";
		public const string S_MORE                                  = "More";
		public const string S_LATSUPERVISORID                       = "LatSupervisorID";
		public const string S_SILENTMONITORWARNINGMESSAGE           = "SilentMonitorWarningMessage";
		public const string S_SILENTMONITORAUDIBLEINDICATION        = "SilentMonitorAudibleIndication";
		public const string S_SUPERVISORASSISTCALLMETHOD            = "SupervisorAssistCallMethod";
		public const string S_EMERGENCYCALLMETHOD                   = "EmergencyCallMethod";
		public const string S_AUTORECORDONEMERGENCY                 = "AutoRecordOnEmergency";
		public const string S_RECORDINGMODE                         = "RecordingMode";
		public const string S_SEGMENTNUMBER                         = "SegmentNumber";
		/// <summary>
		/// The AutoOutCalls family has twenty keys: five measures (calls, talk time, time, held,
		/// held time) for each of the Session, Today, ToHalf and To5 windows, listed window by
		/// window in that order. All four windows use the "To" form for Half and 5, unlike the
		/// queue keys.
		/// </summary>
		public const string S_AUTOOUTCALLSSESSION                   = "AutoOutCallsSession";
		public const string S_AUTOOUTCALLSTALKTIMESESSION           = "AutoOutCallsTalkTimeSession";
		public const string S_AUTOOUTCALLSTIMESESSION               = "AutoOutCallsTimeSession";
		public const string S_AUTOOUTCALLSHELDSESSION               = "AutoOutCallsHeldSession";
		public const string S_AUTOOUTCALLSHELDTIMESESSION           = "AutoOutCallsHeldTimeSession";
		public const string S_AUTOOUTCALLSTODAY                     = "AutoOutCallsToday";
		public const string S_AUTOOUTCALLSTALKTIMETODAY             = "AutoOutCallsTalkTimeToday";
		public const string S_AUTOOUTCALLSTIMETODAY                 = "AutoOutCallsTimeToday";
		public const string S_AUTOOUTCALLSHELDTODAY                 = "AutoOutCallsHeldToday";
		public const string S_AUTOOUTCALLSHELDTIMETODAY             = "AutoOutCallsHeldTimeToday";
		public const string S_AUTOOUTCALLSTOHALF                    = "AutoOutCallsToHalf";
		public const string S_AUTOOUTCALLSTALKTIMETOHALF            = "AutoOutCallsTalkTimeToHalf";
		public const string S_AUTOOUTCALLSTIMETOHALF                = "AutoOutCallsTimeToHalf";
		public const string S_AUTOOUTCALLSHELDTOHALF                = "AutoOutCallsHeldToHalf";
		public const string S_AUTOOUTCALLSHELDTIMETOHALF            = "AutoOutCallsHeldTimeToHalf";
		public const string S_AUTOOUTCALLSTO5                       = "AutoOutCallsTo5";
		public const string S_AUTOOUTCALLSTALKTIMETO5               = "AutoOutCallsTalkTimeTo5";
		public const string S_AUTOOUTCALLSTIMETO5                   = "AutoOutCallsTimeTo5";
		public const string S_AUTOOUTCALLSHELDTO5                   = "AutoOutCallsHeldTo5";
		public const string S_AUTOOUTCALLSHELDTIMETO5               = "AutoOutCallsHeldTimeTo5";
		/// <summary>
		/// The PreviewCalls family has the same twenty-key shape and the same window order as
		/// AutoOutCalls, with "PreviewCalls" as the stem.
		/// </summary>
		public const string S_PREVIEWCALLSSESSION                   = "PreviewCallsSession";
		public const string S_PREVIEWCALLSTALKTIMESESSION           = "PreviewCallsTalkTimeSession";
		public const string S_PREVIEWCALLSTIMESESSION               = "PreviewCallsTimeSession";
		public const string S_PREVIEWCALLSHELDSESSION               = "PreviewCallsHeldSession";
		public const string S_PREVIEWCALLSHELDTIMESESSION           = "PreviewCallsHeldTimeSession";
		public const string S_PREVIEWCALLSTODAY                     = "PreviewCallsToday";
		public const string S_PREVIEWCALLSTALKTIMETODAY             = "PreviewCallsTalkTimeToday";
		public const string S_PREVIEWCALLSTIMETODAY                 = "PreviewCallsTimeToday";
		public const string S_PREVIEWCALLSHELDTODAY                 = "PreviewCallsHeldToday";
		public const string S_PREVIEWCALLSHELDTIMETODAY             = "PreviewCallsHeldTimeToday";
		public const string S_PREVIEWCALLSTOHALF                    = "PreviewCallsToHalf";
		public const string S_PREVIEWCALLSTALKTIMETOHALF            = "PreviewCallsTalkTimeToHalf";
		public const string S_PREVIEWCALLSTIMETOHALF                = "PreviewCallsTimeToHalf";
		public const string S_PREVIEWCALLSHELDTOHALF                = "PreviewCallsHeldToHalf";
		public const string S_PREVIEWCALLSHELDTIMETOHALF            = "PreviewCallsHeldTimeToHalf";
		public const string S_PREVIEWCALLSTO5                       = "PreviewCallsTo5";
		public const string S_PREVIEWCALLSTALKTIMETO5               = "PreviewCallsTalkTimeTo5";
		public const string S_PREVIEWCALLSTIMETO5                   = "PreviewCallsTimeTo5";
		public const string S_PREVIEWCALLSHELDTO5                   = "PreviewCallsHeldTo5";
		public const string S_PREVIEWCALLSHELDTIMETO5               = "PreviewCallsHeldTimeTo5";
		/// <summary>
		/// The ReserveCalls family again has twenty keys in the same shape. Its values start with
		/// "ReserveCalls", which is different text from the "ReservationCalls" family further down;
		/// the two sets share no value.
		/// </summary>
		public const string S_RESERVECALLSSESSION                   = "ReserveCallsSession";
		public const string S_RESERVECALLSTALKTIMESESSION           = "ReserveCallsTalkTimeSession";
		public const string S_RESERVECALLSTIMESESSION               = "ReserveCallsTimeSession";
		public const string S_RESERVECALLSHELDSESSION               = "ReserveCallsHeldSession";
		public const string S_RESERVECALLSHELDTIMESESSION           = "ReserveCallsHeldTimeSession";
		public const string S_RESERVECALLSTODAY                     = "ReserveCallsToday";
		public const string S_RESERVECALLSTALKTIMETODAY             = "ReserveCallsTalkTimeToday";
		public const string S_RESERVECALLSTIMETODAY                 = "ReserveCallsTimeToday";
		public const string S_RESERVECALLSHELDTODAY                 = "ReserveCallsHeldToday";
		public const string S_RESERVECALLSHELDTIMETODAY             = "ReserveCallsHeldTimeToday";
		public const string S_RESERVECALLSTOHALF                    = "ReserveCallsToHalf";
		public const string S_RESERVECALLSTALKTIMETOHALF            = "ReserveCallsTalkTimeToHalf";
		public const string S_RESERVECALLSTIMETOHALF                = "ReserveCallsTimeToHalf";
		public const string S_RESERVECALLSHELDTOHALF                = "ReserveCallsHeldToHalf";
		public const string S_RESERVECALLSHELDTIMETOHALF            = "ReserveCallsHeldTimeToHalf";
		public const string S_RESERVECALLSTO5                       = "ReserveCallsTo5";
		public const string S_RESERVECALLSTALKTIMETO5               = "ReserveCallsTalkTimeTo5";
		public const string S_RESERVECALLSTIMETO5                   = "ReserveCallsTimeTo5";
		public const string S_RESERVECALLSHELDTO5                   = "ReserveCallsHeldTo5";
		public const string S_RESERVECALLSHELDTIMETO5               = "ReserveCallsHeldTimeTo5";
		/// <summary>
		/// Five stems (BargeInCalls, InterceptCalls, MonitorCalls, WhisperCalls, EmergencyCalls)
		/// each get one key per window, Session, Today, ToHalf and To5, for twenty keys in all.
		/// Unlike the AutoOut, Preview and Reserve families, none of these has talk-time, time or
		/// held keys.
		/// </summary>
		public const string S_BARGEINCALLSSESSION                   = "BargeInCallsSession";
		public const string S_BARGEINCALLSTODAY                     = "BargeInCallsToday";
		public const string S_BARGEINCALLSTOHALF                    = "BargeInCallsToHalf";
		public const string S_BARGEINCALLSTO5                       = "BargeInCallsTo5";
		public const string S_INTERCEPTCALLSSESSION                 = "InterceptCallsSession";
		public const string S_INTERCEPTCALLSTODAY                   = "InterceptCallsToday";
		public const string S_INTERCEPTCALLSTOHALF                  = "InterceptCallsToHalf";
		public const string S_INTERCEPTCALLSTO5                     = "InterceptCallsTo5";
		public const string S_MONITORCALLSSESSION                   = "MonitorCallsSession";
		public const string S_MONITORCALLSTODAY                     = "MonitorCallsToday";
		public const string S_MONITORCALLSTOHALF                    = "MonitorCallsToHalf";
		public const string S_MONITORCALLSTO5                       = "MonitorCallsTo5";
		public const string S_WHISPERCALLSSESSION                   = "WhisperCallsSession";
		public const string S_WHISPERCALLSTODAY                     = "WhisperCallsToday";
		public const string S_WHISPERCALLSTOHALF                    = "WhisperCallsToHalf";
		public const string S_WHISPERCALLSTO5                       = "WhisperCallsTo5";
		public const string S_EMERGENCYCALLSSESSION                 = "EmergencyCallsSession";
		public const string S_EMERGENCYCALLSTODAY                   = "EmergencyCallsToday";
		public const string S_EMERGENCYCALLSTOHALF                  = "EmergencyCallsToHalf";
		public const string S_EMERGENCYCALLSTO5                     = "EmergencyCallsTo5";
		/// <summary>
		/// These three keys extend the AgentsTalkingIn, AgentsTalkingOut and AgentsTalkingOther
		/// group defined much earlier, so the AgentsTalking keys are split across two places.
		/// </summary>
		public const string S_AGENTSTALKINGAUTOOUT                  = "AgentsTalkingAutoOut";
		public const string S_AGENTSTALKINGPREVIEW                  = "AgentsTalkingPreview";
		public const string S_AGENTSTALKINGRESERVATION              = "AgentsTalkingReservation";
		/// <summary>
		/// RouterCallsQNow and LongestRouterCallQNow exist only in the Now window; the type has no
		/// Half, Today or 5 key for the router queue stem.
		/// </summary>
		public const string S_ROUTERCALLSQNOW						= "RouterCallsQNow";
		public const string S_SERVERMODE                            = "ServerMode";
		public const string S_REGISTEREDSERVICEID                   = "RegisteredServiceID";
		public const string S_SERVERDATA                            = "ServerData";
		public const string S_LONGESTROUTERCALLQNOW                 = "LongestRouterCallQNow";
		public const string S_CAMPAIGNID                            = "CampaignID";
		public const string S_QUERYRULEID                           = "QueryRuleID";
		public const string S_TASKID                                = "TaskID";
		/// <summary>
		/// This value, "MRDID", reappears inside InterruptingMRDID below; the two are separate keys
		/// and neither is built from the other.
		/// </summary>
		public const string S_MRDID                                 = "MRDID";
		public const string S_ICMAGENTID                            = "ICMAgentID";
		public const string S_AGENTMODE                             = "AgentMode";
		public const string S_ISAVAILABLE                           = "IsAvailable";
		public const string S_MAXTASKLIMIT                          = "MaxTaskLimit";
		public const string S_MAXTASKS                              = "MaxTasks";
		public const string S_MAKEROUTABLE                          = "MakeRoutable";
		public const string S_REASON                                = "Reason";
		public const string S_PREVIOUSICMTASKID                     = "PreviousICMTaskID";
		public const string S_ICMDISPOSITION                        = "ICMDisposition";
		public const string S_APPLICATIONDISPOSITION                = "ApplicationDisposition";
		public const string S_DOTHISWITHTASKONTHEWAY                = "DoThisWithTaskOnTheWay";
		public const string S_ISINTERRUPTED                         = "IsInterrupted";
		public const string S_INTERRUPTINGMRDID                     = "InterruptingMRDID";
		public const string S_INTERRUPTINGINVOKEID                  = "InterruptingInvokeID";
		public const string S_ISNOTREADY                            = "IsNotReady";
		public const string S_AVAILABLEDURATION                     = "AvailableDuration";
		public const string S_NUMTASKS                              = "NumTasks";
		public const string S_PAUSED                                = "Paused";
		public const string S_TASKSTATE                             = "TaskState";
		public const string S_OFFERDURATION                         = "OfferDuration";
		public const string S_BEGINDURATION                         = "BeginDuration";
		public const string S_INTERRUPTDURATION                     = "InterruptDuration";
		public const string S_WRAPUPDURATION                        = "WrapupDuration";
		public const string S_READYCOUNT                            = "ReadyCount";
		public const string S_TYPE                                  = "Type";
		/// <summary>
		/// The client identity keys here (ClientID, ClientPassword, ClientSignature) differ from
		/// CTIClientSignature and CTIClientTimestamp further down by their prefix only; each is a
		/// separate string.
		/// </summary>
		public const string S_CLIENTID								= "ClientID";
		public const string S_CLIENTPASSWORD						= "ClientPassword";
		public const string S_CLIENTSIGNATURE						= "ClientSignature";
		public const string S_AGENTEXTENSION						= "AgentExtension";
		public const string S_AGENTID								= "AgentID";
		public const string S_AGENTLASTNAME							= "AgentLastName";
         public const string S_AGENTFIRSTNAME						= "AgentFirstName";
		public const string S_AGENTINSTRUMENT						= "AgentInstrument";
        public const string S_ANI									= "ANI";
		public const string S_USERTOUSERINFO				        = "UserToUserInfo";
		public const string S_DNIS									= "DNIS";
		public const string S_DIALEDNUMBER							= "DialedNumber";
		public const string S_CALLERENTEREDDIGITS					= "CallerEnteredDigits";
		/// <summary>
		/// Ten numbered call-variable keys, 1 to 10, are spelled out one by one; CallVariables and
		/// CallVariableMask elsewhere are separate keys, so code reaching an eleventh would need a
		/// new member here.
		/// </summary>
		public const string S_CALLVARIABLE1							= "CallVariable1";
		public const string S_CALLVARIABLE2							= "CallVariable2";
		public const string S_CALLVARIABLE3							= "CallVariable3";
		public const string S_CALLVARIABLE4							= "CallVariable4";
		public const string S_CALLVARIABLE5							= "CallVariable5";
		public const string S_CALLVARIABLE6							= "CallVariable6";
		public const string S_CALLVARIABLE7							= "CallVariable7";
		public const string S_CALLVARIABLE8							= "CallVariable8";
		public const string S_CALLVARIABLE9							= "CallVariable9";
		public const string S_CALLVARIABLE10						= "CallVariable10";
		public const string S_CTICLIENTSIGNATURE					= "CTIClientSignature";
		public const string S_CTICLIENTTIMESTAMP					= "CTIClientTimestamp";
		/// <summary>
		/// Device-ID block: ConnectionDeviceID and the role keys from AlertingDeviceID to
		/// QueueDeviceID are the ID counterparts of the *DeviceType and *DeviceIDType keys defined
		/// near the start of the type, in much the same order.
		/// </summary>
		public const string S_CONNECTIONDEVICEID					= "ConnectionDeviceID";
		public const string S_ALERTINGDEVICEID						= "AlertingDeviceID";
		public const string S_CALLINGDEVICEID						= "CallingDeviceID";
		public const string S_CALLEDDEVICEID						= "CalledDeviceID";
		public const string S_LASTREDIRECTDEVICEID					= "LastRedirectDeviceID";
		public const string S_ANSWERINGDEVICEID						= "AnsweringDeviceID";
		public const string S_HOLDINGDEVICEID						= "HoldingDeviceID";
		public const string S_RETRIEVINGDEVICEID					= "RetrievingDeviceID";
		public const string S_RELEASINGDEVICEID						= "ReleasingDeviceID";
		public const string S_FAILINGDEVICEID						= "FailingDeviceID";
		public const string S_PRIMARYDEVICEID						= "PrimaryDeviceID";
		public const string S_SECONDARYDEVICEID						= "SecondaryDeviceID";
		public const string S_CONTROLLERDEVICEID					= "ControllerDeviceID";
		public const string S_ADDEDPARTYDEVICEID					= "AddedPartyDeviceID";
		/// <summary>
		/// ConnectedPartyCallID, ConnectedPartyDeviceIDType and ConnectedPartyDeviceID are the one
		/// connection set whose three keys are defined together.
		/// </summary>
		public const string S_CONNECTEDPARTYCALLID					= "ConnectedPartyCallID";
		public const string S_CONNECTEDPARTYDEVICEIDTYPE			= "ConnectedPartyDeviceIDType";
		public const string S_CONNECTEDPARTYDEVICEID				= "ConnectedPartyDeviceID";
		public const string S_TRANSFERRINGDEVICEID					= "TransferringDeviceID";
		public const string S_TRANSFERREDDEVICEID					= "TransferredDeviceID";
		public const string S_DIVERTINGDEVICEID						= "DivertingDeviceID";
		public const string S_QUEUEDEVICEID							= "QueueDeviceID";
		public const string S_CALLWRAPUPDATA						= "CallWrapupData";
		public const string S_USERTEXT								= "UserText";
		public const string S_NEWCONNECTIONDEVICEID					= "NewConnectionDeviceID";
		public const string S_OBJECTNAME							= "ObjectName";
		public const string S_TRUNKUSEDDEVICEID						= "TrunkUsedDeviceID";
		/// <summary>
		/// The four Flt skill-group keys parallel SkillGroupNumber, SkillGroupID,
		/// SkillGroupPriority and SkillGroupState defined earlier; SkillGroupName,
		/// SkillGroupNumbers and SkillGroups elsewhere are further separate keys.
		/// </summary>
		public const string S_FLTSKILLGROUPNUMBER					= "FltSkillGroupNumber";
		public const string S_FLTSKILLGROUPID						= "FltSkillGroupID";
		public const string S_FLTSKILLGROUPPRIORITY					= "FltSkillGroupPriority";
		public const string S_FLTSKILLGROUPSTATE					= "FltSkillGroupState";
		public const string S_AGENTPASSWORD							= "AgentPassword";
		public const string S_POSITIONID							= "PositionID";
		public const string S_SUPERVISORID							= "SupervisorID";
		public const string S_ACTIVECONNDEVICEID					= "ActiveConnDeviceID";
		public const string S_OTHERCONNDEVICEID						= "OtherConnDeviceID";
		public const string S_HELDCONNDEVICEID						= "HeldConnDeviceID";
		public const string S_FACILITYCODE							= "FacilityCode";
		public const string S_FLTLINEHANDLE							= "FltLineHandle";
		public const string S_FLTLINETYPE							= "FltLineType";
		/// <summary>
		/// CallConnectionCallID, CallConnectionDeviceIDType and CallConnectionDeviceID form another
		/// three-key set, followed by CallDeviceType and CallDeviceID as a type and ID pair.
		/// </summary>
		public const string S_CALLCONNECTIONCALLID					= "CallConnectionCallID";
		public const string S_CALLCONNECTIONDEVICEIDTYPE			= "CallConnectionDeviceIDType";
		public const string S_CALLCONNECTIONDEVICEID				= "CallConnectionDeviceID";
		public const string S_CALLDEVICETYPE						= "CallDeviceType";
		public const string S_CALLDEVICEID							= "CallDeviceID";
		/// <summary>
		/// CallDeviceConnState here and CallDeviceConnectionState further down are different
		/// strings; the short and long forms are separate keys.
		/// </summary>
		public const string S_CALLDEVICECONNSTATE					= "CallDeviceConnState";
		public const string S_DTMFSTRING                            = "DTMFString";
		/// <summary>
		/// RouterCallKeyDay and RouterCallKeyCallID are joined by RouterCallKeySequenceNumber much
		/// later; all three share the RouterCallKey stem.
		/// </summary>
		public const string S_ROUTERCALLKEYDAY						= "RouterCallKeyDay";
		public const string S_ROUTERCALLKEYCALLID					= "RouterCallKeyCallID";
		public const string S_DATASTRUCTURE							= "DataStructure";
		public const string S_CALLSTATE								= "CallState";
		public const string S_MONITOREDDEVICEID						= "MonitoredDeviceID";
		public const string S_AUTHORIZATIONCODE						= "AuthorizationCode";
		public const string S_ACCOUNTCODE							= "AccountCode";
		public const string S_ORIGINATINGDEVICEID					= "OriginatingDeviceID";
		public const string S_ORIGINATINGLINEID						= "OriginatingLineID";
		public const string S_CLIENTADDRESS							= "ClientAddress";
		/// <summary>
		/// The value is spelled "ExpandedCallContxt", with no "e" before the x, and the symbol
		/// follows it; a search for the full word "Context" finds neither.
		/// </summary>
		public const string S_EXPANDEDCALLCONTXT					= "ExpandedCallContxt";
		public const string S_CALLCONTROLTABLE						= "CallControlTable";
		public const string S_SUPERVISORINSTRUMENT					= "SupervisorInstrument";
		public const string S_ATCAGENTID							= "AtcAgentID";
		public const string S_AGENTFLAGS							= "AgentFlags";
		public const string S_ATCAGENTSTATE							= "AtcAgentState";
		public const string S_ATCSTATEDURATION						= "AtcStateDuration";
		public const string S_AGENTCONNECTIONDEVICEID				= "AgentConnectionDeviceID";
		public const string S_SUPERVISORCONNECTIONDEVICEID			= "SupervisorConnectionDeviceID";
		public const string S_LISTTEAMID							= "ListTeamID";
		public const string S_DEFAULTDEVICEPORTADDRESS				= "DefaultDevicePortAddress";
		public const string S_SERVICENAME							= "ServiceName";
		public const string S_CUSTOMERPHONENUMBER					= "CustomerPhoneNumber";
		public const string S_CUSTOMERACCOUNTNUMBER					= "CustomerAccountNumber";
		public const string S_APPLICATIONPATHID						= "ApplicationPathID";
		public const string S_APPLICATIONDATA						= "ApplicationData";
		public const string S_SCRIPTSELECTOR						= "ScriptSelector";
		public const string S_APPLICATIONSTRING1					= "ApplicationString1";
		public const string S_APPLICATIONSTRING2					= "ApplicationString2";
		public const string S_AGENTINFO								= "AgentInfo";
		public const string S_ROUTESELECTED							= "RouteSelected";
		public const string S_SKILLGROUPS							= "SkillGroups";
		public const string S_ENABLEMENTMASK						= "EnablementMask";
		public const string S_DEVICEID								= "DeviceID";
		public const string S_UNIQUEOBJECTID						= "UniqueObjectID";
		public const string S_SERVEROBJECTID						= "ServerObjectID";
		public const string S_NEWUNIQUEOBJECTID						= "NewUniqueObjectID";
		public const string S_MONITORED								= "Monitored";
		public const string S_CALLSTATUS							= "CallStatus";
		public const string S_EVENTID								= "EventID";
		public const string S_MESSAGEID								= "MessageID";
		public const string S_MESSAGETYPE							= "MessageType";
		public const string S_DRIVERKEY								= "DriverKey";
		/// <summary>
		/// The value is the all-lower-case "ecc", unlike the capitalised words of nearly every
		/// other value; ECC_ID, ECC_SHORT_ID and ECC_BA_ID further down hold "user.", "user" and
		/// "BA".
		/// </summary>
		public const string S_ECC									= "ecc";
		public const string S_INDICATOR								= "Indicator";
		public const string S_FORWARDTYPE							= "ForwardType";
		public const string S_FORWARDDEVICETYPE						= "ForwardDeviceType";
		public const string S_FORWARDING							= "Forwarding";
		public const string S_LASTNUMBERTYPE						= "LastNumberType";
		public const string S_ICMCENTRALCONTROLLERTIME				= "ICMCentralControllerTime";
		public const string S_STATISTICS							= "Statistics";
		public const string S_INCOMINGOROUTGOING					= "IncomingOrOutgoing";
		public const string S_WRAPUPOKENABLED						= "WrapupOKEnabled";
		public const string S_STATE									= "State";
		/// <summary>
		/// The symbol says client message text, but the value is only "Text"; similarly
		/// CHAT_MESSAGE holds "Message" and ALL_TONES holds "All", so searching by value needs the
		/// short word.
		/// </summary>
		public const string S_CLIENT_MESSAGE_TEXT					= "Text";
		public const string S_BMUDATAFIELD							= "BMUDataField";
		public const string S_MAKECALLSETUP							= "MakeCallSetup";
		public const string S_CALLDEVICECONNECTIONSTATE				= "CallDeviceConnectionState";
		/// <summary>
		/// These add "Rcvd" forms for the Today and Session windows beside the "Recvd" forms
		/// defined earlier, giving each of those windows two received-call keys with different
		/// text.
		/// </summary>
		public const string S_INTERNALCALLSRCVDTODAY				= "InternalCallsRcvdToday";
		public const string S_INTERNALCALLSRCVDTIMETODAY			= "InternalCallsRcvdTimeToday";
		public const string S_INTERNALCALLSRCVDSESSION				= "InternalCallsRcvdSession";
		/// <summary>
		/// The ReservationCalls family has twenty keys for the Session, Today, To5 and ToHalf
		/// windows, in that window order, unlike the Session, Today, ToHalf, To5 order of the other
		/// families. Within Today, To5 and ToHalf the measures run calls, talk time, held time,
		/// time, held rather than calls, talk time, time, held, held time.
		/// </summary>
		public const string S_RESERVATIONCALLSSESSION				= "ReservationCallsSession";
		public const string S_RESERVATIONCALLSTALKTIMESESSION		= "ReservationCallsTalkTimeSession";
		public const string S_RESERVATIONCALLSTIMESESSION			= "ReservationCallsTimeSession";
		public const string S_RESERVATIONCALLSHELDSESSION			= "ReservationCallsHeldSession";
		public const string S_RESERVATIONCALLSHELDTIMESESSION		= "ReservationCallsHeldTimeSession";
		public const string S_RESERVATIONCALLSTODAY					= "ReservationCallsToday";
		public const string S_RESERVATIONCALLSTALKTIMETODAY			= "ReservationCallsTalkTimeToday";
		public const string S_RESERVATIONCALLSHELDTIMETODAY			= "ReservationCallsHeldTimeToday";
		public const string S_RESERVATIONCALLSTIMETODAY				= "ReservationCallsTimeToday";
		public const string S_RESERVATIONCALLSHELDTODAY				= "ReservationCallsHeldToday";
		public const string S_RESERVATIONCALLSTO5					= "ReservationCallsTo5";
		public const string S_RESERVATIONCALLSTALKTIMETO5			= "ReservationCallsTalkTimeTo5";
		public const string S_RESERVATIONCALLSHELDTIMETO5			= "ReservationCallsHeldTimeTo5";
		public const string S_RESERVATIONCALLSTIMETO5				= "ReservationCallsTimeTo5";
		public const string S_RESERVATIONCALLSHELDTO5				= "ReservationCallsHeldTo5";
		public const string S_RESERVATIONCALLSTOHALF				= "ReservationCallsToHalf";
		public const string S_RESERVATIONCALLSTALKTIMETOHALF		= "ReservationCallsTalkTimeToHalf";
		public const string S_RESERVATIONCALLSHELDTIMETOHALF		= "ReservationCallsHeldTimeToHalf";
		public const string S_RESERVATIONCALLSTIMETOHALF			= "ReservationCallsTimeToHalf";
		public const string S_RESERVATIONCALLSHELDTOHALF			= "ReservationCallsHeldToHalf";
		public const string S_EVENTTIME                             = "EventTime";
		public const string S_CURRENTSERVER                         = "CurrentServer";
		public const string S_CURRENTPORT                           = "CurrentPort";
		public const string S_REASONCODE                            = "ReasonCode";
		public const string S_FAILEDSERVER                          = "FailedServer";
		/// <summary>
		/// Heartbeat is capitalised differently across keys: "HeartBeatInterval" and
		/// "MissedHeartBeats" use a capital B, while "Heartbeat", "MaxHeartbeats",
		/// "HeartbeatTimeout" and "SMSHeartbeats" do not. Each value must be used exactly as
		/// written.
		/// </summary>
		public const string S_HEARTBEATINTERVAL                     = "HeartBeatInterval";
		public const string S_MISSEDHEARTBEATS                      = "MissedHeartBeats";
		public const string S_CLIENTAGENTTEMPORARYID                = "ClientAgentTemporaryID";
		public const string S_CLASSIDENTIFIER                       = "ClassIdentifier";
		public const string S_ISSUPERVISOR                          = "IsSupervisor";
        public const string S_LASTERROR                             = "LastError";
        public const string S_CALLREFERENCE                         = "CallReference";
        public const string S_AGENTREFERENCE                        = "AgentReference";
        public const string S_AGENTCALLREFERENCE                    = "AgentCallReference";
        public const string S_MONITORFLAG                           = "MonitorFlag";
        /// <summary>
        /// CtiOsA and CtiOsB with PortA and PortB form matching A and B pairs; GlobalConfigSvrA and
        /// GlobalConfigSvrB further down follow the same lettering.
        /// </summary>
        public const string S_CTIOSA                                = "CtiOsA";
        public const string S_CTIOSB                                = "CtiOsB";
        public const string S_PORTA                                 = "PortA";
        public const string S_PORTB                                 = "PortB";
        public const string S_HEARTBEAT                             = "Heartbeat";
        public const string S_MAXHEARTBEATS                         = "MaxHeartbeats";
        public const string S_CURRENTAGENT                          = "CurrentAgent";
        public const string S_CURRENTCALL                           = "CurrentCall";
        public const string S_CURRENTFILTER                         = "CurrentFilter";
        public const string S_AGENTS                                = "Agents";
        public const string S_CALLS                                 = "Calls";
        public const string S_WAITOBJECTS                           = "WaitObjects";
        public const string S_OBJECTREFERENCES                      = "ObjectReferences";
        public const string S_DESKTOPSETTINGS                       = "DesktopSettings";
        public const string S_CALLVARIABLES                         = "CallVariables";
        public const string S_CALLREFERENCEOBJECTID                 = "CallReferenceObjectID";
        public const string S_RECORDENABLE                          = "RecordEnable";
        public const string S_TIMEOFDAY                             = "TimeOfDay";
        public const string S_CONNECTIONMODE                        = "ConnectionMode";
        public const string S_TRYINGSERVER                          = "TryingServer";
        public const string S_TRYINGPORT                            = "TryingPort";
        public const string S_TRYINGSINCE                           = "TryingSince";
        public const string S_MESSAGEFILTER                         = "MessageFilter";
        public const string S_DESKTOPTYPE                           = "DesktopType";
        public const string S_SUPERVISORBTNENABLEMENTMASK           = "SupervisorBtnEnablementMask";
        public const string S_ERRORMESSAGE                          = "ErrorMessage";
        public const string S_MODE                                  = "Mode";
        public const string S_CALL                                  = "Call";
        public const string S_SKILLGROUPNAME                        = "SkillGroupName";
        public const string S_OLDUNIQUEOBJECTID                     = "OldUniqueObjectID";
        public const string S_EMBEDDEDARGS                          = "EmbeddedArgs";
        public const string S_EVENTMASK                             = "EventMask";
		/// <summary>
		/// Short bare keys such as "ID", "Type", "State", "Mode", "Call", "Agent", "Filter",
		/// "Target" and "Source" are whole values; equality against them matches only that exact
		/// text, never a longer key that ends in the same word.
		/// </summary>
		public const string S_ID                                    = "ID";
        public const string S_FILTER                                = "Filter";
        public const string S_CILCONNECTIONID                       = "CILConnectionID";
        public const string S_INCOMINGWRAPUPSTRINGS                 = "IncomingWrapupStrings";
        public const string S_OUTGOINGWRAPUPSTRINGS                 = "OutgoingWrapupStrings";
        public const string S_NOTREADYREASONCODES                   = "NotReadyReasonCodes";
        public const string S_LOGOUTREASONCODES                     = "LogoutReasonCodes";
        public const string S_DRIVERID                              = "DriverID";
        public const string S_SKILLGROUPNUMBERS                     = "SkillGroupNumbers";
        public const string S_TARGET								= "Target";
        public const string S_SOURCE					            = "Source";
        public const string S_SUPERVISORKEY		                    = "SupervisorKey";
        public const string S_BARGEDINCALLID                        = "BargedInCallID";
        public const string S_TEAMUNIQUEID                          = "TeamUniqueID";
        public const string S_VALIDCALLS                            = "ValidCalls";
        public const string S_STATUSBARMESSAGE                      = "StatusBarMessage";
        public const string S_FAILOVERREQUIRED                      = "FailoverRequired";
        public const string S_CTIOSSYSTEMEVENTID                    = "CTIOSSystemEventID";
        public const string S_AUTOLOGIN                             = "AutoLogin";
        public const string S_SAVEDAGENTSTATE                       = "SavedAgentState";
        /// <summary>
        /// The value is "WaitingforRecovery", with a lower-case f, unlike the capitalised words
        /// elsewhere; the symbol does not show this.
        /// </summary>
        public const string S_WAITINGFORRECOVERY                    = "WaitingforRecovery";
        public const string S_SAVEDLOGININFO                        = "SavedLoginInfo";
        public const string S_EVENTTYPE                             = "EventType";
        public const string S_REQUESTID                             = "RequestID";
        public const string S_NONCLIENTREQUEST                      = "NonClientRequest";
        public const string S_TIMERINTERVAL                         = "TimerInterval";
        public const string S_TIMERCOUNT                            = "TimerCount";
        public const string S_CTICLIENTS                            = "CTIClients";
        public const string S_NOTREADYREASONREQUIRED                = "NotReadyReasonRequired";
        public const string S_LOGOUTREASONREQUIRED                  = "LogoutReasonRequired";
        public const string S_FILTERTARGET                          = "FilterTarget";
        public const string S_CCT                                   = "CCT";
        public const string S_SUPERVISORREFERENCE                   = "SupervisorReference";
        public const string S_AGENTNAME                             = "AgentName";
        public const string S_SUPERVISORAGENTSTATE                  = "SupervisorAgentState";
        public const string S_FILTERGROUP                           = "FilterGroup";
        public const string S_GLOBALCONFIGSVRA                      = "GlobalConfigSvrA";
        public const string S_GLOBALCONFIGSVRB                      = "GlobalConfigSvrB";
        public const string S_WARNIFALREADYLOGGEDIN                 = "WarnIfAlreadyLoggedIn";
        public const string S_DONTSAVESTATE                         = "DontSaveState";
        public const string S_ALLONLINEFORPERIPH                    = "AllOnlineForPeriph";
		/// <summary>
		/// The tone keys that follow hold "DTMF", "DialTone", "OriginatingTone", "RingInTone" and
		/// "All"; "DTMF" here and "DTMFString" earlier are separate keys.
		/// </summary>
		public const string S_PASSWORDENCRYPTIONTYPE				= "PasswordEncryptionType";
		public const string S_DTMF									= "DTMF";
		public const string S_DIALTONE								= "DialTone";
		public const string S_ORIGINATING_TONE						= "OriginatingTone";
		public const string S_RINGIN_TONE							= "RingInTone";
		public const string S_ALL_TONES								= "All";
        public const string S_ICMENTERPRISEUNIQUEID                 = "ICMEnterpriseUniqueID";

		/// <summary>
		/// After a blank line, a group of Status-prefixed keys, one per reported component;
		/// "StatusCtiServerDriver" uses mixed case for "Cti" while "StatusCTIServer" uses upper
		/// case.
		/// </summary>
		public const string S_STATUSSYSTEM							= "StatusSystem";
		public const string S_STATUSCTISERVER						= "StatusCTIServer";
		public const string S_STATUSCTISERVERDRIVER  				= "StatusCtiServerDriver";
		public const string S_STATUSCENTRALCONTROLLER				= "StatusCentralController";
		public const string S_STATUSPERIPHERALS						= "StatusPeripherals";
		public const string S_STATUSINSTRUMENT						= "StatusInstrument";
		public const string S_DIALPADSOUNDVOLUME					= "DialpadSoundVolume";
		public const string S_SCREENPREFERENCES						= "ScreenPreferences";
		public const string S_MAKECALL								= "MakeCall";
		public const string S_CALLOPTIONSBITMASK					= "CallOptionsBitMask";
		public const string S_SKILLGROUPSTATISTICS					= "SkillGroupStatistics";
		public const string S_GRID									= "Grid";
		public const string S_COLUMNS								= "Columns";
		public const string S_HEADER								= "Header";
		public const string S_WIDTH									= "Width";
		public const string S_AGENT									= "Agent";
        /// <summary>
        /// CallsHandledToday differs in word order from HandledCallsToday defined earlier; the two
        /// values are different strings, as are TimeLoggedInToday and LoggedOnTimeToday.
        /// </summary>
        public const string S_CALLSHANDLEDTODAY						= "CallsHandledToday";
		public const string S_TIMELOGGEDINTODAY						= "TimeLoggedInToday";
		public const string S_TIMETALKINGTODAY						= "TimeTalkingToday";
		public const string S_TIMEHOLDINGTODAY						= "TimeHoldingToday";
		public const string S_TIMEREADYTODAY						= "TimeReadyToday";
		public const string S_TIMENOTREADYTODAY						= "TimeNotReadyToday";
		public const string S_AVGTALKTIMETODAY						= "AvgTalkTimeToday";
		public const string S_AVGHOLDTIMETODAY						= "AvgHoldTimeToday";
		public const string S_AVGHANDLETIMETODAY					= "AvgHandleTimeToday";
		public const string S_AVGIDLETIMETODAY						= "AvgIdleTimeToday";
		public const string S_PERCENTUTILIZATIONTODAY				= "PercentUtilizationToday";
		public const string S_AGENTSTATISTICS						= "AgentStatistics";
		/// <summary>
		/// CHAT_MESSAGE holds "Message" and CHAT_SOURCE holds "ChatSource", so only one of the two
		/// carries the Chat prefix in its value; "Message" is also distinct from MessageID and
		/// MessageType.
		/// </summary>
		public const string S_CHAT_MESSAGE							= "Message";
		public const string S_CHAT_SOURCE							= "ChatSource";
		public const string S_PROFILENAME							= "ProfileName";
		public const string S_SHOWFIELDBITMASK						= "ShowFieldBitMask";
		public const string S_LOGIN									= "Login";
		public const string S_CONNECTIONPROFILES					= "ConnectionProfiles";
		public const string S_DISTRIBUTIONFILTERLIST				= "DistributionFilterList";
		public const string S_DISTRIBUTIONCONNECTIONLIST					= "DistributionConnectionList";
		/// <summary>
		/// The Avg keys prefix "Avg" to existing stems: AvgCallsQTimeNow for Now, then ten ToHalf
		/// keys and ten Today keys. They keep the base spellings, including "Rcvd" and the
		/// Half-without-To queue key, but use "ToHalf" with a capital T throughout.
		/// </summary>
		public const string S_AVGCALLSQTIMENOW						= "AvgCallsQTimeNow";
		public const string S_AVGAGENTOUTCALLSTALKTIMETOHALF		= "AvgAgentOutCallsTalkTimeToHalf";
		public const string S_AVGAGENTOUTCALLSTIMETOHALF			= "AvgAgentOutCallsTimeToHalf";
		public const string S_AVGAGENTOUTCALLSHELDTIMETOHALF		= "AvgAgentOutCallsHeldTimeToHalf";
		public const string S_AVGHANDLEDCALLSTALKTIMETOHALF			= "AvgHandledCallsTalkTimeToHalf";
		public const string S_AVGHANDLEDCALLSAFTERCALLTIMETOHALF	= "AvgHandledCallsAfterCallTimeToHalf";
		public const string S_AVGHANDLEDCALLSTIMETOHALF				= "AvgHandledCallsTimeToHalf";
		public const string S_AVGINCOMINGCALLSHELDTIMETOHALF		= "AvgIncomingCallsHeldTimeToHalf";
		public const string S_AVGINTERNALCALLSRCVDTIMETOHALF		= "AvgInternalCallsRcvdTimeToHalf";
		public const string S_AVGINTERNALCALLSHELDTIMETOHALF		= "AvgInternalCallsHeldTimeToHalf";
		public const string S_AVGCALLSQTIMEHALF						= "AvgCallsQTimeHalf";
		public const string S_AVGAGENTOUTCALLSTALKTIMETODAY			= "AvgAgentOutCallsTalkTimeToday";
		public const string S_AVGAGENTOUTCALLSTIMETODAY				= "AvgAgentOutCallsTimeToday";
		public const string S_AVGAGENTOUTCALLSHELDTIMETODAY			= "AvgAgentOutCallsHeldTimeToday";
		public const string S_AVGHANDLEDCALLSTALKTIMETODAY			= "AvgHandledCallsTalkTimeToday";
		public const string S_AVGHANDLEDCALLSAFTERCALLTIMETODAY		= "AvgHandledCallsAfterCallTimeToday";
		public const string S_AVGHANDLEDCALLSTIMETODAY				= "AvgHandledCallsTimeToday";
		public const string S_AVGINCOMINGCALLSHELDTIMETODAY			= "AvgIncomingCallsHeldTimeToday";
		public const string S_AVGINTERNALCALLSRCVDTIMETODAY			= "AvgInternalCallsRcvdTimeToday";
		public const string S_AVGINTERNALCALLSHELDTIMETODAY			= "AvgInternalCallsHeldTimeToday";
		public const string S_AVGCALLSQTIMETODAY					= "AvgCallsQTimeToday";
		public const string S_MEASUREDCALLQTIME						= "MeasuredCallQTime";
		public const string S_DEVICEUNIQUEOBJECTID					= "DeviceUniqueObjectID";
		public const string S_ISTRANSFERCONTROLLER					= "IsTransferController";
		public const string S_FINALATTEMPT							= "FinalAttempt";
		/// <summary>
		/// ECC_ID and ECC_SHORT_ID differ only by the trailing period: "user." and "user". A
		/// comparison against one never matches the other, so code must pick the form it actually
		/// compares with.
		/// </summary>
		public const string S_ECC_ID								= "user.";
		public const string S_ECC_SHORT_ID							= "user";
		public const string S_ECC_BA_ID								= "BA";
        public const string S_CURRENTTIME                           = "CurrentTime";
        public const string S_THRESHOLDTIME                         = "ThresholdTime";
        public const string S_CURRENTPROFILE                        = "CurrentProfile";
        /// <summary>
        /// The value writes "Skillgroup" with a lower-case g, while the other skill-group keys use
        /// "SkillGroup".
        /// </summary>
        public const string S_DISABLESKILLGROUPSTATISTICS           = "DisableSkillgroupStatistics";
        public const string S_DISABLEAGENTSTATISTICS                = "DisableAgentStatistics";
        public const string S_REJECTIFALREADYLOGGEDIN               = "RejectIfAlreadyLoggedIn";
        public const string S_LOGINTIMEOUT                          = "LoginTimeout";
        public const string S_LOGINTIME                             = "LoginTime";
		public const string S_ISAGENTTEAMMEMBER						= "IsAgentTeamMember";
		public const string S_MONITORINGIPADDRESS					= "MonitoringIPAddress";
		public const string S_MONITORINGIPPORT						= "MonitoringIPPort";
		public const string S_SMSESSIONKEY							= "SMSessionKey";
		public const string S_HEARTBEATTIMEOUT						= "HeartbeatTimeout";
		public const string S_ORIGINATINGSERVERID					= "OriginatingServerID";
		/// <summary>
		/// The symbol contains CIL but the value is "OriginatingClientID", while TargetCILClientID
		/// on the next line keeps "CIL" in its value.
		/// </summary>
		public const string S_ORIGINATINGCILCLIENTID				= "OriginatingClientID";
		public const string S_TARGETCILCLIENTID						= "TargetCILClientID";
		public const string S_STATUSCODE							= "StatusCode";
		public const string S_SMMANAGERMODE							= "SMManagerMode";
		public const string S_SMSESSIONSTATUS						= "SMSessionStatus";
		public const string S_AUDIOMODE								= "AudioMode";
		public const string S_MONITOREDUNIQUEOBJECTID				= "MonitoredUniqueObjectID";
		public const string S_MONITOREDDEVICEIPADDRESS				= "MonitoredDeviceIPAddress";
		public const string S_MEDIATERMINATIONPORT					= "MediaTerminationPort";
		public const string S_IPCCSILENTMONITORENABLED				= "IPCCSilentMonitorEnabled";
		public const string S_TEXTMESSAGE							= "TextMessage";
		public const string S_TRACEMASK								= "TraceMask";
		public const string S_CILCLIENTID							= "CILClientID";
		public const string S_AGENTSUMMARYSYSTEMSTATUS				= "AgentSummarySystemStatus";
		public const string S_DODEFAULTMESSAGEHANDLING				= "DoDefaultMessageHandling";
		public const string S_MONITORINGHOSTNAME					= "MonitoringHostName";
		public const string S_FORCEDDISCONNECT						= "ForcedDisconnect";
		public const string S_SILENTMONITORFORCEMONITOREDMODE		= "SilentMonitorForceMonitoredMode";
		public const string S_ROUTERCALLKEYSEQUENCENUMBER			= "RouterCallKeySequenceNumber";
		public const string S_TRUNKNUMBER							= "TrunkNumber";
		public const string S_TRUNKGROUPNUMBER						= "TrunkGroupNumber";
		public const string S_AGENTAVAILABILITYSTATUS				= "AgentAvailabilityStatus";
		public const string S_AGENTSICMAVAILABLE					= "AgentsICMAvailable";
		public const string S_AGENTSAPPLICATIONAVAILABLE			= "AgentsApplicationAvailable";
		public const string S_ICMAVAILABLETIMESESSION				= "ICMAvailableTimeSession";
		public const string S_ROUTABLETIMESESSION					= "RoutableTimeSession";
		public const string S_ICMAVAILABLETIMETODAY					= "ICMAvailableTimeToday";
		public const string S_ROUTABLETIMETODAY						= "RoutableTimeToday";
        public const string S_TOS                                   = "TOS";
        public const string S_CONNECTTIMEOUT                        = "ConnectTimeout";
        public const string S_MONITORSESSIONSNAPSHOTMODE            = "MonitorSessionSnapshotMode";
        /// <summary>
        /// The value ends in "Id" with a lower-case d, where almost every other identifier key ends
        /// in "ID".
        /// </summary>
        public const string S_SAVEDAGENTID                          = "SavedAgentId";
        public const string S_RECORDTYPE                            = "RecordType";
        public const string S_LOGINNAME                             = "LoginName";
        public const string S_NUMRECORDS                            = "NumRecords";
        public const string S_SUPERVISORMODE                        = "SupervisorMode";
        public const string S_MONITORMODEPWD                        = "MonitorModePwd";
        public const string S_SECURECONNECTION                      = "SecureConnection";
        public const string S_CONFIGTYPE                            = "ConfigType";
        public const string S_CONFIGURATIONINFORMATION              = "ConfigurationInformation";
        public const string S_AGENTSKILLTARGET                      = "AgentSkillTarget";
        public const string S_BLOCKALLEVENTS                        = "BlockAllEvents";
        public const string S_ISAUTHENTICATED                       = "IsAuthenticated";
        /// <summary>
        /// The five SMS keys keep "SMS" in their values, while SMSCLUSTER and SMSCONNECTINFO
        /// further down hold "Cluster" and "ConnectInfo" without it; SMSForwardRequest keeps the
        /// prefix. TOS and SMSTOS are two different keys.
        /// </summary>
        public const string S_SMSADDR                               = "SMSAddr";
        public const string S_SMSLISTENPORT                         = "SMSListenPort";
        public const string S_SMSTOS                                = "SMSTOS";
        public const string S_SMSHEARTBEATS                         = "SMSHeartbeats";
        public const string S_SMSRETRIES                            = "SMSRetries";
        public const string S_MONITOREDDEVICEIPPORT                 = "MonitoredDeviceIPPort";
        public const string S_PCAPDEVICE                            = "PCAPDevice";
        public const string S_REMOTELOGIN                           = "RemoteLogin";
        public const string S_AGENTREMOTENUMBER                     = "AgentRemoteNumber";
        public const string S_AGENTCALLMODE                         = "AgentCallMode";
        public const string S_RASCALLMODE                           = "RasCallMode";
        public const string S_SMSCLUSTER                            = "Cluster";
        public const string S_SILENTMONITORSERVICE                  = "SilentMonitorService";
        public const string S_SMSCONNECTINFO                        = "ConnectInfo";
        public const string S_SMSFORWARDREQUEST                     = "SMSForwardRequest";
        public const string S_PRODUCTVERSION                        = "ProductVersion";
        /// <summary>
        /// The underscores in these symbols do not appear in the values: SILENTMONITOR_INITIATOR
        /// holds "SilentMonitorInitiator", and so on.
        /// </summary>
        public const string S_SILENTMONITOR_INITIATOR               = "SilentMonitorInitiator";
        public const string S_SILENTMONITOR_TARGET                  = "SilentMonitorTarget";
        public const string S_SILENTMONITOR_MODE                    = "SilentMonitorMode";
        public const string S_SILENTMONITOR_INITIATING_AGENTUID     = "SilentMonitorInitiatingAgentUID";
        public const string S_SILENTMONITOR_TARGET_AGENTUID         = "SilentMonitorTargetAgentUID";
        public const string S_SILENTMONITOR_INITIATING_DEVICEID     = "SilentMonitorInitiatingDeviceID";
        public const string S_SILENTMONITOR_TARGET_DEVICEID         = "SilentMonitorTargetDeviceID";
        public const string S_SILENTMONITOR_CALLUID                 = "SilentMonitorCallUID";
        public const string S_SILENTMONITOR_CALLDISPOSITION         = "SilentMonitorCallDisposition";
        public const string S_SILENTMONITOR_STATUS                  = "SilentMonitorStatus";
        public const string S_NUMSILENTMONITORTARGETCALLS           = "NumSilentMonitorTargetCalls";
        /// <summary>
        /// KeywordEnd is the last const member; the one member after it is declared differently.
        /// </summary>
        public const string S_KEYWORDEND                            = "KeywordEnd";
        /// <summary>
        /// This member is static readonly, not const, so its value is read at run time: other
        /// assemblies pick up a changed value without recompiling, but it cannot appear in a switch
        /// case label, an attribute argument or a default parameter value, where C# needs a
        /// compile-time constant.
        /// </summary>
        public static readonly string S_STOPSMNONACDCALL = "StopSMNonACDCall";
        #endregion
    }  
}
