// Stand-in for the sign-in/billing SDK (HSP), which can't be had: the types its Unity plug-in names.
public enum HSPLaunchingZoneType {
	HSP_TARGET_ZONE,
}

public enum LogLevelType {
	LOG_LEVEL_DEBUG,
}
