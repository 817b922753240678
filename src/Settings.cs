// The program's settings and model records: a setting starts in its record's zeroed state (the
// base part first, then the rest) and a copy copies the record. The MFC arrays UtData and UuData
// free their storage as DestroyUvData does; the other records own nothing that a destructor would release.
internal unsafe partial class Module1
{
    /// <summary>Zeroes the record from byte <paramref name="from"/> to its end.</summary>
    private static void ZeroRecord<T>(T* record, int from = 0) where T : unmanaged
    {
        // When from is sizeof(T) or more nothing is written: the count sizeof(T) - from would be
        // zero or negative, and a negative int cast to ulong becomes a huge length.
        if (sizeof(T) > from)
        {
            // Only the tail past the first from bytes is cleared; for a 40-byte record and from =
            // 16, bytes 16 to 39 (24 bytes) become zero and bytes 0 to 15 keep their values.
            memset((byte*)record + from, 0, (ulong)(sizeof(T) - from));
        }
    }

    /// <summary>
    /// The whole record is zeroed, so this serves as the base-part constructor that the other
    /// settings' initialisers expect to have run.
    /// </summary>
    internal static void ConstructSurfaceFilterSetting(SurfaceFilterSetting* setting) => ZeroRecord(setting);
    internal static void InitializeSurfaceFilterSetting(SurfaceFilterSetting* setting) => ConstructSurfaceFilterSetting(setting);
    /// <summary>
    /// These initialisers skip the first sizeof(SurfaceFilterSetting) bytes, so the leading part
    /// must already be set up, for instance by ConstructSurfaceFilterSetting; calling one on raw
    /// memory leaves those bytes as they were.
    /// </summary>
    internal static void InitPsoSetting(PSOSetting* setting) => ZeroRecord(setting, sizeof(SurfaceFilterSetting));
    internal static void InitializeSlopeSearchSettingCore(SlopeSearchSetting* setting) => ZeroRecord(setting, sizeof(SurfaceFilterSetting));
    internal static void InitializeSimulatedAnnealingSettingCore(SimulatedAnnealingSetting* setting) => ZeroRecord(setting, sizeof(SurfaceFilterSetting));
    internal static void InitializeBlockSearchSettingCore(BlockSearchSetting* setting) => ZeroRecord(setting, sizeof(SurfaceFilterSetting));
    internal static void InitializePathSearchSettingCore(PathSearchSetting* setting) => ZeroRecord(setting, sizeof(SurfaceFilterSetting));
    /// <summary>
    /// These records are cleared from byte 0, so every field, including any leading part, ends up
    /// zero.
    /// </summary>
    internal static void InitializeGwmSearchCore(CGWMSearch* search) => ZeroRecord(search);
    internal static void InitializeWaterModeParametersCore(CWaterModeParameters* parameters) => ZeroRecord(parameters);
    internal static void InitializeDrainedUndrainedModelCore(SL_DrainedUndrainedModel* model) => ZeroRecord(model);
    internal static void InitializeGhbModelCore(SL_GHBModel* model) => ZeroRecord(model);
    internal static void InitializeTensionCrackCore(SL_TENSIONCRACK* crack) => ZeroRecord(crack);
    internal static void ResetLimitsCore(SL_LIMITS* limits) => ZeroRecord(limits);

    /// <summary>
    /// Each copy is a struct assignment of the whole record, so any pointer fields are copied as
    /// they are and then shared by source and target.
    /// </summary>
    internal static void CopySearchFocusCore(SL_SEARCHFOCUS* target, SL_SEARCHFOCUS* src) => *target = *src;
    internal static void CopyDiscreteFnCore(SL_DISCRETE_FN* target, SL_DISCRETE_FN* src) => *target = *src;
    internal static void CopyLoadingSettingsCore(LOADING_SETTINGS* target, LOADING_SETTINGS* src) => *target = *src;
    internal static void AssignRecordAData(RecordAData* target, RecordAData* src) => *target = *src;
    internal static void AssignZwHandle(ZwHandle* target, ZwHandle* src) => *target = *src;

    internal static void DestroyRecordAData(RecordAData* record) { }
    internal static void DestroyRecordBData(RecordBData* record) { }
    internal static void DestroyRecordCData(RecordCData* record) { }
    internal static void DestroyRecordDData(RecordDData* record) { }
    internal static void DestroyRecordEData(RecordEData* record) { }
    internal static void DestroyZwHandle(ZwHandle* record) { }
    internal static void DestroyUtData(UtData* record) => EraseRange(record, 0, -1);
    internal static void DestroyUuData(UuData* record) => EraseRange(record, 0, -1);
    internal static void DestroySlideModelerZip(CSlideModelerZip* zip) { }
}
