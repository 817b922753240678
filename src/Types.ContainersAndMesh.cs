// Type layouts read by the container, iterator and mesh functions. Sizes are bytes of the native x64 layout.
using System.Runtime.InteropServices;

internal partial struct BCJointData { }
internal partial struct BCMesh { }
internal partial struct CBCmeshGroundwaterBC { }
internal partial struct DataAai { }
internal partial struct DataAaj { }
internal partial struct DataAak { }
internal partial struct DataAal { }
internal partial struct DataAam { }
internal partial struct DataAan { }
internal partial struct DataAao { }
internal partial struct DataAar { }
internal partial struct DataAas { }
internal partial struct DataAat { }
internal partial struct DataAaw { }
internal partial struct DataAax { }
internal partial struct DataAay { }
internal partial struct DataAaz { }
internal partial struct DataAba { }
internal partial struct DataAbc { }
internal partial struct DataAut { }
internal partial struct DataAvg { }
internal partial struct DataAvv { }
internal partial struct FieldPoint { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct JOINTGROUP { }
[StructLayout(LayoutKind.Sequential, Size = 32)] internal partial struct JOINTNODE { }
internal partial struct MeshNodeData { }
internal partial struct PairDouble { }
internal partial struct PairIntHasher { }
internal partial struct QEdge { }
internal partial struct Quad { }
internal partial struct Record24Slot005 { }
internal partial struct Record24Slot019 { }
internal partial struct Record24Slot024 { }
internal partial struct Record24Slot035 { }
[StructLayout(LayoutKind.Sequential, Size = 24)] internal partial struct SpatialIndex
{
    [StructLayout(LayoutKind.Sequential, Size = 328)] internal partial struct Node { }
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal partial struct Rect { }
}
[StructLayout(LayoutKind.Sequential, Size = 792)] internal partial struct TPoint { }
internal partial struct UvData { }
internal partial struct UvHandle { }
internal partial struct WjHandle { }
internal partial struct ac
{
    internal partial struct __l2
    {
        [StructLayout(LayoutKind.Sequential, Size = 16)] internal partial struct tied_bc_helper { }
    }
}
internal partial struct dcelT { }
/// <summary>
/// Names a few int codes with gaps between them: 8, 9 and 10 form one consecutive run and 13 and 14
/// a second, while 0 to 7, 11, 12 and everything above 14 have no name. The explicit int base sets
/// the size at four bytes, which is the width a field of this type takes in a sequential struct. No
/// member is zero, so default(eBCMESH_GWBC), and therefore any field of this type in
/// zero-initialized memory, holds a value that matches no member. Enum.IsDefined returns false for
/// it and ToString gives "0".
/// </summary>
internal enum eBCMESH_GWBC : int
{
    /// <summary>
    /// First member of the 8 to 10 run. Its number is written out rather than left implicit, so it
    /// does not depend on its place in the list: moving this line keeps the value 8. Deleting the
    /// initializer would make it 0 as the first member, and it would leave the others unchanged
    /// because each has its own. Code that stores or compares the raw int sees 8. For example, an
    /// int 8 read back as (eBCMESH_GWBC)8 compares equal to GWBC_DISCHARGE only while this
    /// initializer stays 8, so changing the number changes which stored values match this member.
    /// </summary>
    GWBC_DISCHARGE = 8,
    /// <summary>
    /// Value 9, one above GWBC_DISCHARGE. Casting between int and this enum keeps the number
    /// unchanged, so (int)GWBC_SEEP is 9 and (eBCMESH_GWBC)9 is GWBC_SEEP. C# allows adding an int
    /// to an enum value, so GWBC_DISCHARGE + 1 equals GWBC_SEEP, but the same step from GWBC_INFLOW
    /// lands on 11, which has no name here.
    /// </summary>
    GWBC_SEEP = 9,
    /// <summary>
    /// Value 10, which closes the first run. Relational operators compare the underlying ints, so
    /// GWBC_INFLOW &lt; GWBC_DISCHARGE_2D holds because 10 &lt; 13. A test such as value &gt;=
    /// GWBC_DISCHARGE &amp;&amp; value &lt;= GWBC_INFLOW picks exactly the three members of this
    /// run. A range from GWBC_DISCHARGE to GWBC_PER_AREA_2D, by contrast, also lets through the
    /// unnamed 11 and 12.
    /// </summary>
    GWBC_INFLOW = 10,
    /// <summary>
    /// Value 13, the start of the second run after the gap at 11 and 12. A switch over this enum
    /// that lists every member still needs a default branch to cover those two numbers and any
    /// other unnamed int a cast can produce, because C# does not limit an enum variable to its
    /// named members.
    /// </summary>
    GWBC_DISCHARGE_2D = 13,
    /// <summary>
    /// Value 14, the highest named member. C# accepts the trailing comma after it, and the comma
    /// adds no member, so a new code can be appended below without touching this line. The new
    /// member's number has to be given explicitly as well, or it takes 15, one more than the member
    /// before it.
    /// </summary>
    GWBC_PER_AREA_2D = 14,
}
internal partial struct fastelement { }
namespace std
{
    internal partial struct BufferAur { }
    internal partial struct BufferAvj { }
    internal partial struct BufferAvy { }
    internal partial struct BufferAwx { }
    internal partial struct BufferAxk { }
    internal partial struct BufferAxl { }
    internal partial struct BufferAxm { }
    internal partial struct BufferAxn { }
    internal partial struct BufferAxv { }
    internal partial struct BufferAxy { }
    internal partial struct BufferAyi { }
    internal partial struct BufferAzd { }
    internal partial struct BufferAzm { }
    internal partial struct BufferBax { }
    internal partial struct BufferBcz { }
    internal partial struct BufferBdb { }
    internal partial struct BufferBdd { }
    internal partial struct BufferBdh { }
    internal partial struct BufferBdk { }
    internal partial struct BufferBdm { }
    internal partial struct BufferBdx { }
    internal partial struct BufferBef { }
    internal partial struct ComparerAtr { }
    internal partial struct ComparerBak { }
    internal partial struct HandleAtl { }
    internal partial struct IteratorAtq { }
    internal partial struct IteratorAtu { }
    internal partial struct IteratorAtw { }
    internal partial struct IteratorAue { }
    internal partial struct IteratorAuv { }
    internal partial struct IteratorAuz { }
    internal partial struct IteratorBch { }
    internal partial struct IteratorBci { }
    internal partial struct ListAos { }
    internal partial struct ListAyz { }
    internal partial struct ListAzb { }
    internal partial struct ListAzr { }
    internal partial struct ListAzv { }
    internal partial struct ListBab { }
    internal partial struct ListBac { }
    internal partial struct ListBah { }
    internal partial struct ListBai { }
    internal partial struct ListBap { }
    internal partial struct ListBaq { }
    internal partial struct ListBas { }
    internal partial struct ListBat { }
    internal partial struct ListBav { }
    internal partial struct ListBba { }
    internal partial struct ListBbb { }
    internal partial struct ListBbc { }
    internal partial struct ListBbe { }
    internal partial struct ListBbh { }
    internal partial struct ListBbi { }
    internal partial struct ListBbk { }
    internal partial struct ListBbm { }
    internal partial struct ListBbp { }
    internal partial struct ListBbq { }
    internal partial struct ListBbv { }
    internal partial struct ListBbw { }
    internal partial struct ListBca { }
    internal partial struct ListBck { }
    internal partial struct ListBcq { }
    internal partial struct ListBcr { }
    internal partial struct ListBcy { }
    internal partial struct ListBde { }
    internal partial struct ListBdg { }
    internal partial struct ListBds { }
    internal partial struct ListBeb { }
    internal partial struct ListBed { }
    internal partial struct ListBei { }
    internal partial struct ListBek { }
    internal partial struct ListBen { }
    internal partial struct ListBep { }
    internal partial struct ListBes { }
    internal partial struct ListBet { }
    internal partial struct ListBev { }
    internal partial struct ListBfd { }
    internal partial struct ListBfo { }
    internal partial struct ListBfq { }
    internal partial struct NodeAnt { }
    internal partial struct NodeAub { }
    internal partial struct NodeAuc { }
    internal partial struct NodeAud { }
    internal partial struct NodeAwy { }
    internal partial struct NodeAxb { }
    internal partial struct NodeAyy { }
    internal partial struct NodeBbo { }
    internal partial struct NodeBbu { }
    internal partial struct NodeBcj { }
    internal partial struct NodeBdr { }
    internal partial struct NodeBej { }
    internal partial struct NodeBeo { }
    internal partial struct NodeBez { }
    internal partial struct NodeLinkAzf { }
    internal partial struct NodeLinkPtr { }
    internal partial struct Record24Slot009 { }
    internal partial struct Record24Slot010 { }
    internal partial struct Record24Slot018 { }
    internal partial struct Record24Slot020 { }
    internal partial struct Record24Slot023 { }
    internal partial struct Record24Slot025 { }
    internal partial struct Record24Slot026 { }
    internal partial struct Record24Slot027 { }
    internal partial struct Record24Slot028 { }
    internal partial struct Record24Slot029 { }
    internal partial struct Record24Slot083 { }
    internal partial struct Record24Slot085 { }
    internal partial struct Record24Slot087 { }
    internal partial struct Record24Slot088 { }
    internal partial struct Record24Slot089 { }
    internal partial struct Record24Slot091 { }
    internal partial struct Record24Slot096 { }
    internal partial struct Record8Slot103 { }
    internal partial struct Record8Slot108 { }
    internal partial struct Record8Slot114 { }
    internal partial struct Record8Slot116 { }
    internal partial struct Record8Slot118 { }
    internal partial struct Record8Slot127 { }
    internal partial struct Record8Slot130 { }
    internal partial struct Record8Slot131 { }
    internal partial struct TreeNodeAzl { }
    internal partial struct ValueAqj { }
    internal partial struct ValueAxu { }
    internal partial struct ValueAxx { }
    internal partial struct ViewAig { }
    internal partial struct ViewAtv { }
    internal partial struct ViewAtx { }
    internal partial struct ViewAty { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct ViewAuf { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct ViewAug { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct ViewAui { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal partial struct ViewAuj { }
    internal partial struct ViewAup { }
    internal partial struct ViewAuq { }
    internal partial struct ViewAux { }
    internal partial struct ViewAuy { }
    internal partial struct ViewAwr { }
    internal partial struct ViewAxr { }
    internal partial struct ViewAxt { }
    internal partial struct ViewAxw { }
    internal partial struct ViewAya { }
    internal partial struct ViewAye { }
    internal partial struct ViewAyf { }
    internal partial struct ViewAyr { }
    internal partial struct ViewAzo { }
    internal partial struct ViewAzq { }
    internal partial struct ViewAzs { }
    internal partial struct ViewAzy { }
    internal partial struct ViewAzz { }
    internal partial struct ViewBae { }
    internal partial struct ViewBaf { }
    internal partial struct ViewBaz { }
    internal partial struct ViewBcc { }
    internal partial struct ViewBcd { }
    internal partial struct ViewBcv { }
    internal partial struct ViewBda { }
    internal partial struct ViewBdc { }
    internal partial struct ViewBdf { }
    internal partial struct ViewBdo { }
    internal partial struct ViewBdq { }
    internal partial struct ViewBdu { }
    internal partial struct ViewBdv { }
    internal partial struct ViewBdw { }
    internal partial struct ViewBea { }
    internal partial struct ViewBec { }
    internal partial struct ViewBee { }
    internal partial struct ViewBeu { }
    internal partial struct ViewBew { }
    internal partial struct ViewBey { }
    internal partial struct ViewBfb { }
    internal partial struct ViewBfc { }
    internal partial struct ViewBfe { }
    internal partial struct ViewBff { }
    internal partial struct ViewBfg { }
    internal partial struct ViewBfj { }
    internal partial struct ViewBfk { }
    internal partial struct ViewBfl { }
    internal partial struct ViewBfm { }
    internal partial struct ViewBfn { }
    internal partial struct ViewBfp { }
    internal partial struct ViewBfr { }
    internal partial struct ViewBfs { }
    internal partial struct ViewBft { }
    internal partial struct ViewBfu { }
    internal partial struct ViewBfv { }
    internal partial struct ViewBfw { }
    internal partial struct ViewBfy { }
    internal partial struct ViewBga { }
    internal partial struct ViewBgb { }
    internal partial struct ViewBgc { }
    internal partial struct ViewBgd { }
    internal partial struct ViewBge { }
    internal partial struct ViewBgf { }
    internal partial struct ViewBgg { }
    internal partial struct ViewBgh { }
    internal partial struct ViewBgi { }
    internal partial struct ViewBgl { }
    internal partial struct ViewBgn { }
    internal partial struct ViewBgo { }
    internal partial struct ViewBgp { }
    internal partial struct ViewBgs { }
    internal partial struct ViewBgt { }
    internal partial struct ViewZd { }
    internal partial struct ViewZq { }
    internal partial struct ViewZr { }
    internal partial struct _Container_proxy { }
    internal partial struct _Not_a_node_tag { }
    internal partial struct _One_then_variadic_args_t { }
    internal partial struct ahr { }
    internal partial struct aie { }
    internal partial struct aif { }
    internal partial struct aih { }
    internal partial struct aiu { }
    internal partial struct akn { }
    internal partial struct akq { }
    internal partial struct akr { }
    internal partial struct aks { }
    internal partial struct aku { }
    internal partial struct alm { }
    internal partial struct aln { }
    internal partial struct amb { }
    internal partial struct ame { }
    internal partial struct amg { }
    internal partial struct amh { }
    internal partial struct ami { }
    internal partial struct IntLessComparer { }
    internal partial struct amp { }
    internal partial struct amq { }
    internal partial struct ams { }
    internal partial struct IntListNode { }
    internal partial struct ano { }
    internal partial struct anq { }
    internal partial struct anr { }
    internal partial struct ans { }
    internal partial struct anu { }
    internal partial struct DoubleVectorAllocator { }
    internal partial struct aoe { }
    internal partial struct aoj { }
    internal partial struct aon { }
    internal partial struct IntListNodeAllocator { }
    internal partial struct aop { }
    internal partial struct aoq { }
    internal partial struct aor { }
    internal partial struct aow { }
    internal partial struct aox { }
    internal partial struct aoy { }
    internal partial struct aoz { }
    internal partial struct apd { }
    internal partial struct aph { }
    internal partial struct ElementPointerTuple { }
    internal partial struct arf { }
    internal partial struct ast { }
    internal partial struct ate { }
    internal partial struct atn { }
    internal partial struct ato { }
    internal partial struct att { }
    internal partial struct auu { }
    internal partial struct QEdgePointerVector { }
    internal partial struct PointVectorList { }
    internal partial struct awu { }
    internal partial struct aww { }
    [StructLayout(LayoutKind.Sequential, Size = 192)] internal partial struct axq { }
    internal partial struct QuadPointerAllocator { }
    internal partial struct QPointPointerAllocator { }
    internal partial struct aza { }
    internal partial struct azg { }
    internal partial struct bal { }
    internal partial struct bbd { }
    internal partial struct bbf { }
    internal partial struct bcw { }
    internal partial struct piecewise_construct_t { }
    internal partial struct EqualToComparer { }
    internal partial struct EmptyTuple { }
    internal partial struct vm { }
    internal partial struct xo { }
    internal partial struct xu { }
    internal partial struct xv { }
    internal partial struct SearchFocusAllocator { }
    internal partial struct zi { }
    internal partial struct zj { }
}
