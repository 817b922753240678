// Type layouts read by the runtime, COM and record vector functions. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

namespace ATL
{
    internal partial struct ATLImplementationDetails
    {
        internal partial struct CAtlStringMgrStaticInitializer { }
    }
    internal partial struct CAtlReleaseManagedClassFactories { }
    internal partial struct CAtlStringMgr { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal partial struct CComCriticalSection { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct CComVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct CFileTimeSpan { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct CHandle { }
    internal partial struct CImage
    {
        internal partial struct CInitGDIPlus { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct CNilStringData { }
    internal partial struct CharBufferHolder { }
    internal partial struct IAtlStringMgr { }
    internal partial struct SimpleStringHolder { }
    internal partial struct TraceCategory01 { }
    internal partial struct TraceCategory02 { }
    internal partial struct TraceCategory03 { }
    internal partial struct TraceCategory04 { }
    internal partial struct TraceCategory05 { }
    internal partial struct TraceCategory06 { }
    internal partial struct TraceCategory07 { }
    internal partial struct TraceCategory08 { }
    internal partial struct TraceCategory09 { }
    internal partial struct TraceCategory10 { }
    internal partial struct TraceCategory11 { }
    internal partial struct TraceCategory12 { }
    internal partial struct TraceCategory13 { }
    internal partial struct TraceCategory14 { }
    internal partial struct TraceCategory15 { }
    internal partial struct TraceCategory16 { }
    internal partial struct TraceCategory17 { }
    internal partial struct TraceCategory18 { }
    internal partial struct TraceCategory19 { }
    internal partial struct TraceCategory20 { }
    internal partial struct TraceCategory21 { }
    internal partial struct TraceCategory22 { }
    internal partial struct TraceCategory23 { }
    internal partial struct _ATL_SAFE_ALLOCA_IMPL
    {
        internal partial struct SafeAllocaHandle { }
    }
}
internal partial struct AllocatorArg { }
internal partial struct ArcPointHandle { }
internal partial struct BCSlideFile { }
internal partial struct BlockSearchSetting { }
internal partial struct CArchive { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal partial struct CCopyStringArray { }
internal partial struct CDesignStandard { }
internal partial struct CDumpContext { }
internal partial struct CGWMSearch { }
internal partial struct CObject { }
internal partial struct CSlideModelerZip { }
internal partial struct CSlide_FileDischargeSectionWriter { }
internal partial struct CWaterModeParameters { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct ComBstr { }
internal partial struct DoubleCopier { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct ElementList { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct ElementListHandle { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct ElementListOwner { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct FactorRange { }
namespace Gdiplus
{
    [StructLayout(LayoutKind.Sequential, Size = 104)] internal partial struct ImageCodecInfo { }
    /// <summary>
    /// The members carry no initializers, so they take 0, 1 and 2 in order of declaration. Because
    /// Ok is 0, default(Status) and any status field in zero-initialized memory read as Ok even if
    /// nothing wrote to them. The order therefore sets each member's meaning: inserting a member
    /// ahead of GenericError would renumber every member after it. The underlying type is int, so
    /// an int outside 0 to 2 can still be cast in; such a value has no name, Enum.IsDefined is
    /// false for it and ToString prints the number.
    /// </summary>
    internal enum Status { Ok, GenericError, InvalidParameter }
}
internal partial struct ItemView { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct JointRange { }
internal partial struct LOADING_SETTINGS { }
internal partial struct MultiDocModel { }
internal partial struct MultiDocScenario { }
internal partial struct NativeResource01 { }
internal partial struct NativeResource02 { }
internal partial struct NativeResource03 { }
internal partial struct NativeResource04 { }
internal partial struct NativeResource05 { }
internal partial struct NativeResource06 { }
internal partial struct NativeResource07 { }
internal partial struct NativeResource08 { }
internal partial struct NativeResource09 { }
internal partial struct NativeResource10 { }
internal partial struct NativeResource11 { }
internal partial struct NativeResource12 { }
internal partial struct NativeResource13 { }
internal partial struct NativeResource14 { }
internal partial struct NativeResource15 { }
internal partial struct NativeResource16 { }
internal partial struct NativeResource17 { }
internal partial struct NativeResource18 { }
internal partial struct NativeResource19 { }
internal partial struct NativeResource20 { }
internal partial struct NativeResource21 { }
internal partial struct NativeResource22 { }
internal partial struct NativeResource23 { }
internal partial struct NativeResource24 { }
internal partial struct NativeResource25 { }
internal partial struct NativeResource26 { }
internal partial struct NativeResource27 { }
internal partial struct NativeResource28 { }
internal partial struct NativeResource29 { }
internal partial struct NativeResource30 { }
internal partial struct NativeResource31 { }
internal partial struct NativeResource32 { }
internal partial struct NativeResourceBase01 { }
internal partial struct NativeResourceBase02 { }
internal partial struct NativeResourceBase03 { }
internal partial struct NativeResourceBase04 { }
internal partial struct NativeResourceBase05 { }
internal partial struct NativeResourceBase06 { }
internal partial struct NativeResourceBase07 { }
internal partial struct NativeResourceBase08 { }
internal partial struct NativeResourceBase09 { }
internal partial struct NativeResourceBase10 { }
internal partial struct NativeResourceBase11 { }
internal partial struct NativeResourceBase12 { }
internal partial struct NativeResourceBase13 { }
internal partial struct NativeResourceBase14 { }
internal partial struct NativeResourceBase15 { }
internal partial struct NativeResourceBase16 { }
internal partial struct NativeResourceBase17 { }
internal partial struct NativeResourceBase18 { }
internal partial struct NativeResourceBase19 { }
internal partial struct NativeResourceBase20 { }
internal partial struct NativeResourceBase21 { }
internal partial struct NativeResourceBase22 { }
internal partial struct NativeResourceBase23 { }
internal partial struct NativeResourceBase24 { }
internal partial struct NativeResourceBase25 { }
internal partial struct NativeResourceBase26 { }
internal partial struct NativeResourceBase27 { }
internal partial struct NativeResourceBase28 { }
internal partial struct NativeResourceBase29 { }
internal partial struct NativeResourceBase30 { }
internal partial struct NativeResourceBase31 { }
internal partial struct NativeResourceBase32 { }
internal partial struct PSOSetting { }
internal partial struct PassXr { }
internal partial struct PathSearchSetting { }
internal partial struct RFC_FileSectionData { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot069 { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot071 { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot072 { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot074 { }
internal partial struct RecordAData { }
internal partial struct RecordAHandle { }
internal partial struct RecordBData { }
internal partial struct RecordBHandle { }
internal partial struct RecordCData { }
internal partial struct RecordCHandle { }
internal partial struct RecordDData { }
internal partial struct RecordDHandle { }
internal partial struct RecordEData { }
internal partial struct RecordEHandle { }
[StructLayout(LayoutKind.Sequential, Size = 936)] internal partial struct SL_ANCHORMAT { }
internal partial struct SL_DISCRETE_FN { }
internal partial struct SL_DrainedUndrainedModel { }
internal partial struct SL_GHBModel { }
internal partial struct SL_LIMITS { }
[StructLayout(LayoutKind.Sequential, Size = 1216)] internal partial struct SL_MATPROP { }
internal partial struct SL_TENSIONCRACK { }
internal partial struct SimulatedAnnealingSetting { }
internal partial struct SlideMultiDocModel { }
internal partial struct SlopeSearchSetting { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct StrengthRange { }
internal partial struct SurfaceFilterSetting { }
internal partial struct UtHandle { }
internal partial struct UuHandle { }
internal partial struct ZwHandle { }
internal partial struct ZwHandleOwner { }
[StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 40)] internal partial struct _RTL_CRITICAL_SECTION { }
/// <summary>
/// Two members with implicit values on the default int base: eDesignStandard_CustomUser is 0 and
/// eDesignStandard_CustomCompany is 1. Because CustomUser is 0, it is also
/// default(eDesignStandardType), so a zero-initialized field of this type starts as CustomUser
/// without any assignment. Swapping the two lines, or adding a member above them, changes the
/// number each name stands for, so an int stored from one of these values would then convert to a
/// different member. A value of 2 or more cast in has no name.
/// </summary>
internal enum eDesignStandardType { eDesignStandard_CustomUser, eDesignStandard_CustomCompany }
namespace std
{
    internal partial struct AnchorMatAllocator { }
    internal partial struct AnchorMatPair { }
    internal partial struct AnchorMatVal { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct AnchorMatVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct AnisoJointVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct AnisoStrengthVector { }
    internal partial struct DoublePair { }
    internal partial struct DoubleVal { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct DoubleVectorList { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct EdgeSet { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct EdgeSetPosition { }
    internal partial struct ElementAllocator { }
    internal partial struct ElementVectorPair { }
    internal partial struct EmptyTag { }
    internal partial struct FactorAllocator { }
    internal partial struct FactorPair { }
    internal partial struct FactorVal { }
    internal partial struct IntCursor { }
    internal partial struct IntMapIterator { }
    internal partial struct IntPair { }
    internal partial struct IntVal { }
    internal partial struct IntVectorAllocator { }
    internal partial struct IntVectorVal { }
    internal partial struct JointPair { }
    internal partial struct JointVal { }
    internal partial struct KeyedIterator { }
    internal partial struct KeyedValue { }
    internal partial struct MatPropAllocator { }
    internal partial struct MatPropPair { }
    internal partial struct MatPropVal { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct MatPropVector { }
    internal partial struct ModelAllocator { }
    internal partial struct ModelPtrPair { }
    internal partial struct ModelPtrVal { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct ModelVector { }
    internal partial struct ModelVectorData { }
    internal partial struct ModelVectorPair { }
    internal partial struct PassThroughValue { }
    internal partial struct PointPair { }
    internal partial struct PointVal { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot044 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot062 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct Record24Slot063 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot106 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct Record8Slot107 { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct ReleasableMap { }
    internal partial struct ScenarioAllocator { }
    internal partial struct ScenarioPtrPair { }
    internal partial struct ScenarioPtrVal { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct ScenarioVector { }
    internal partial struct ScenarioVectorData { }
    internal partial struct ScenarioVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct SearchFocusVector { }
    internal partial struct SecondaryIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct ShansepFactorVector { }
    internal partial struct SourceCursor { }
    internal partial struct StringHolder { }
    internal partial struct TargetCursor { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct TripleWordCell { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct TripleWordOwner { }
    internal partial struct TrivialHolder { }
    internal partial struct at
    {
        internal partial struct Slots
        {
            internal partial struct WordHandle { }
        }
    }
    internal partial struct av
    {
        internal partial struct Slots
        {
            internal partial struct WordCursor { }
        }
    }
    internal partial struct bj
    {
        internal partial struct Slots
        {
            internal partial struct WordKey { }
        }
    }
    internal partial struct bo
    {
        internal partial struct Slots
        {
            internal partial struct WordNode { }
        }
    }
    internal partial struct bp
    {
        internal partial struct Slots
        {
            internal partial struct WordLink { }
        }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct exception_ptr { }
}
