// Stand-in declarations for the native types of the host application's module (005_part) that the
// repository does not hold (MFC, ATL, STL layouts and the host's own classes). 005 only passes
// pointers to them, so each is an empty struct of its own; the two used by value as enums are enums.
#pragma warning disable CS0169, IDE1006

public struct AFX_MSGMAP { }
/// <summary>
/// CArchive is empty in this stub, unlike MFC, where it holds buffer, file and load/store state and
/// offers the &lt;&lt; and &gt;&gt; operators. Every struct in this file is empty, so C# gives each
/// a sizeof of 1, and pointer indexing or offsets through these types step one byte instead of the
/// native layout's size.
/// </summary>
public struct CArchive { }
public struct CCheckListBox { }
public struct CDC { }
public struct CDataExchange { }
public struct CDialog { }
public struct CDialogEx { }
public struct CDocManager { }
public struct CDocument { }
public struct CGridCtrl { }
public struct CListBox { }
public struct CMDIFrameWndEx { }
public struct CMFCPropertyGridProperty { }
public struct CObject { }
/// <summary>
/// COleVariant is a separate empty struct in this stub, unrelated to tagVARIANT, unlike MFC, where
/// it derives from VARIANT, so no conversion between the two exists here.
/// </summary>
public struct COleVariant { }
/// <summary>
/// CPoint has no members in this stub, unlike MFC, where it derives from POINT and exposes public x
/// and y, so coordinates cannot be read through it.
/// </summary>
public struct CPoint { }
public struct CPrintInfo { }
public struct CRuntimeClass { }
public struct CView { }
/// <summary>
/// CWnd carries no m_hWnd window handle and no window methods in this stub, unlike MFC's CWnd.
/// </summary>
public struct CWnd { }
public struct Collision { }
public struct IFCGrid2 { }
public struct InvserseType { }
public struct TP_WORK { }
/// <summary>
/// _RTL_CRITICAL_SECTION is a one-byte empty struct in this stub, unlike Windows, which gives it
/// fields such as LockCount, RecursionCount, OwningThread and SpinCount. An instance of this type
/// cannot serve as the memory that the critical-section calls initialize and write into.
/// </summary>
public struct _RTL_CRITICAL_SECTION { }
/// <summary>
/// tagCREATESTRUCTW has no fields in this stub, unlike Win32, where it carries lpCreateParams,
/// hInstance, hMenu, hwndParent, the position and size, style, lpszName, lpszClass and dwExStyle.
/// </summary>
public struct tagCREATESTRUCTW { }
/// <summary>
/// tagMSG has no fields in this stub, unlike Win32, where it carries hwnd, message, wParam, lParam,
/// time and pt.
/// </summary>
public struct tagMSG { }
/// <summary>
/// tagVARIANT is empty in this stub, unlike OLE Automation, where it holds a vt type tag followed
/// by a union of the possible values.
/// </summary>
public struct tagVARIANT { }

namespace NativeLayouts
{
    public struct FixedBlock01 { }
    public struct FixedBlock02 { }
    public struct FixedBlock03 { }
    public struct FixedBlock04 { }
    public struct FixedBlock05 { }
    public struct FixedBlock06 { }
    public struct FixedBlock07 { }
    public struct FixedBlock08 { }
    public struct FixedBlock09 { }
    public struct FixedBlock11 { }
    public struct FixedBlock12 { }
    public struct FixedBlock13 { }
    public struct FixedBlock14 { }
    public struct FixedBlock15 { }
    public struct FixedBlock16 { }
    public struct FixedBlock17 { }
    public struct FixedBlock18 { }
    public struct FixedBlock19 { }
    public struct FixedBlock20 { }
    public struct FixedBlock21 { }
    public struct FixedBlock22 { }
    public struct FixedBlock23 { }
    public struct FixedBlock24 { }
    public struct FixedBlock25 { }
    public struct FixedBlock26 { }
    public struct FixedBlock27 { }
    public struct FixedBlock28 { }
    public struct FixedBlock29 { }
    public struct FixedBlock30 { }
    public struct FixedBlock31 { }
    public struct FixedBlock32 { }
    public struct FixedBlock34 { }
    public struct FixedBlock35 { }
    public struct FixedBlock36 { }
    public struct FixedBlock37 { }
    public struct FixedBlock38 { }
    public struct FixedBlock39 { }
    public struct FixedBlock40 { }
    public struct FixedBlock41 { }
    public struct FixedBlock42 { }
    public struct Native16Record029 { }
    public struct Native16Record030 { }
    public struct Native16Record031 { }
    public struct Native16Record032 { }
    public struct Native16Record033 { }
    public struct Native16Record034 { }
    public struct Native16Record035 { }
    public struct Native16Record036 { }
    public struct Native16Record037 { }
    public struct Native16Record038 { }
    public struct Native16Record039 { }
    public struct Native16Record040 { }
    public struct Native16Record042 { }
    public struct Native16Record043 { }
    public struct Native16Record044 { }
    public struct Native16Record045 { }
    public struct Native16Record046 { }
    public struct Native16Record047 { }
    public struct Native16Record048 { }
    public struct Native16Record049 { }
    public struct Native16Record050 { }
    public struct Native16Record051 { }
    public struct Native40Record122 { }
    public struct Native40Record123 { }
    public struct Native40Record124 { }
    public struct Native40Record125 { }
    public struct Native40Record126 { }
    public struct Native48Record128 { }
    public struct Native48Record129 { }
    public struct Native48Record130 { }
    public struct Native48Record131 { }
    public struct Native48Record132 { }
    public struct Native48Record133 { }
    public struct Native48Record134 { }
    public struct Native64Record127 { }
    public struct Native8Record001 { }
    public struct Native8Record002 { }
    public struct Native8Record003 { }
    public struct Native8Record004 { }
    public struct Native8Record005 { }
    public struct Native8Record006 { }
    public struct Native8Record007 { }
    public struct Native8Record008 { }
    public struct Native8Record009 { }
    public struct Native8Record010 { }
    public struct Native8Record011 { }
    public struct Native8Record012 { }
    public struct Native8Record013 { }
    public struct Native8Record014 { }
    public struct Native8Record015 { }
    public struct Native8Record016 { }
    public struct Native8Record017 { }
    public struct Native8Record018 { }
    public struct Native8Record019 { }
    public struct Native8Record020 { }
    public struct Native8Record021 { }
    public struct Native8Record022 { }
    public struct Native8Record023 { }
    public struct Native8Record024 { }
    public struct Native8Record025 { }
    public struct Native8Record026 { }
    public struct Native8Record027 { }
    public struct Native8Record028 { }
    public struct NativeBlock1 { }
    public struct NativeBlock10 { }
    public struct NativeBlock100 { }
    public struct NativeBlock101 { }
    public struct NativeBlock12 { }
    public struct NativeBlock13 { }
    public struct NativeBlock14 { }
    public struct NativeBlock16_011 { }
    public struct NativeBlock16_013 { }
    public struct NativeBlock16_014 { }
    public struct NativeBlock16_025 { }
    public struct NativeBlock16_077 { }
    public struct NativeBlock16_080 { }
    public struct NativeBlock16_086 { }
    public struct NativeBlock16_087 { }
    public struct NativeBlock16_088 { }
    public struct NativeBlock16_089 { }
    public struct NativeBlock16_090 { }
    public struct NativeBlock2 { }
    public struct NativeBlock20 { }
    public struct NativeBlock21 { }
    public struct NativeBlock23 { }
    public struct NativeBlock24 { }
    public struct NativeBlock24_104 { }
    public struct NativeBlock24_105 { }
    public struct NativeBlock24_106 { }
    public struct NativeBlock24_107 { }
    public struct NativeBlock24_108 { }
    public struct NativeBlock24_109 { }
    public struct NativeBlock24_110 { }
    public struct NativeBlock24_111 { }
    public struct NativeBlock24_112 { }
    public struct NativeBlock24_113 { }
    public struct NativeBlock24_114 { }
    public struct NativeBlock24_115 { }
    public struct NativeBlock24_116 { }
    public struct NativeBlock24_117 { }
    public struct NativeBlock24_118 { }
    public struct NativeBlock24_119 { }
    public struct NativeBlock24_120 { }
    public struct NativeBlock24_121 { }
    public struct NativeBlock24_122 { }
    public struct NativeBlock24_123 { }
    public struct NativeBlock24_124 { }
    public struct NativeBlock24_125 { }
    public struct NativeBlock24_126 { }
    public struct NativeBlock24_127 { }
    public struct NativeBlock24_128 { }
    public struct NativeBlock24_129 { }
    public struct NativeBlock24_130 { }
    public struct NativeBlock24_131 { }
    public struct NativeBlock24_132 { }
    public struct NativeBlock24_133 { }
    public struct NativeBlock24_134 { }
    public struct NativeBlock27 { }
    public struct NativeBlock28 { }
    public struct NativeBlock29 { }
    public struct NativeBlock3 { }
    public struct NativeBlock30 { }
    public struct NativeBlock31 { }
    public struct NativeBlock32 { }
    public struct NativeBlock33 { }
    public struct NativeBlock34 { }
    public struct NativeBlock35 { }
    public struct NativeBlock36 { }
    public struct NativeBlock37 { }
    public struct NativeBlock38 { }
    public struct NativeBlock39 { }
    public struct NativeBlock4 { }
    public struct NativeBlock40 { }
    public struct NativeBlock41 { }
    public struct NativeBlock42 { }
    public struct NativeBlock43 { }
    public struct NativeBlock45 { }
    public struct NativeBlock46 { }
    public struct NativeBlock47 { }
    public struct NativeBlock49 { }
    public struct NativeBlock50 { }
    public struct NativeBlock51 { }
    public struct NativeBlock55 { }
    public struct NativeBlock58 { }
    public struct NativeBlock59 { }
    public struct NativeBlock6 { }
    public struct NativeBlock61 { }
    public struct NativeBlock66 { }
    public struct NativeBlock7 { }
    public struct NativeBlock71 { }
    public struct NativeBlock72 { }
    public struct NativeBlock73 { }
    public struct NativeBlock74 { }
    public struct NativeBlock75 { }
    public struct NativeBlock76 { }
    public struct NativeBlock77 { }
    public struct NativeBlock78 { }
    public struct NativeBlock79 { }
    public struct NativeBlock8 { }
    public struct NativeBlock80 { }
    public struct NativeBlock81 { }
    public struct NativeBlock82 { }
    public struct NativeBlock83 { }
    public struct NativeBlock84 { }
    public struct NativeBlock85 { }
    public struct NativeBlock86 { }
    public struct NativeBlock87 { }
    public struct NativeBlock89 { }
    public struct NativeBlock8_023 { }
    public struct NativeBlock8_027 { }
    public struct NativeBlock8_081 { }
    public struct NativeBlock9 { }
    public struct NativeBlock90 { }
    public struct NativeBlock91 { }
    public struct NativeBlock92 { }
    public struct NativeBlock93 { }
    public struct NativeBlock94 { }
    public struct NativeBlock95 { }
    public struct NativeBlock96 { }
    public struct NativeBlock97 { }
    public struct NativeBlock98 { }
    public struct NativeBlock99 { }
    public struct Record16Part05 { }
    public struct Record16Part06 { }
    public struct Record16Part07 { }
    public struct Record16Part08 { }
    public struct Record16Part09 { }
    public struct Record16Part10 { }
    public struct Record16Part11 { }
    public struct Record16Part12 { }
    public struct Record16Part13 { }
    public struct Record16Part14 { }
    public struct Record16Part15 { }
    public struct Record16Part16 { }
    public struct Record16Part17 { }
    public struct Record16Part19 { }
    public struct Record16Part20 { }
    public struct Record16Part22 { }
    public struct Record16Part23 { }
    public struct Record16Part24 { }
    public struct Record16Part25 { }
    public struct Record16Part26 { }
    public struct Record16Part30 { }
    public struct Record16Part31 { }
    public struct Record16Part33 { }
    public struct Record16Part34 { }
    public struct Record16Part35 { }
    public struct Record16Part36 { }
    public struct Record16Part37 { }
    public struct Record16Part38 { }
    public struct Record16Part39 { }
    public struct Record16Part40 { }
    public struct Record16Part41 { }
    public struct Record16Part42 { }
    public struct Record16Part43 { }
    public struct Record32Part04 { }
    public struct Record8Part03 { }
    public struct Record8Part05 { }
    public struct Record8Part13 { }
    public struct Record8Part15 { }
    public struct Record8Part18 { }
    public struct Record8Part19 { }
    public struct Record8Part25 { }
    public struct Record8Part34 { }
    public struct Record8Part39 { }
    public struct Record8Part44 { }
    public struct Record8Part56 { }
    public struct Record8Part57 { }
    public struct Record96Part01 { }
    public struct _Container_base0 { }
    public struct _Work_ptr { }
    public struct aaa { }
    public struct aab { }
    public struct aah { }
    public struct aao { }
    public struct aaq { }
    public struct aau { }
    public struct aay { }
    public struct abf { }
    public struct abl { }
    public struct abn { }
    public struct abp { }
    public struct abq { }
    public struct abr { }
    public struct abt { }
    public struct abw { }
    public struct abx { }
    public struct aby { }
    public struct abz { }
    public struct aca { }
    public struct acd { public struct _Clear_guard { } }
    public struct acj { public struct _Clear_guard { } }
    public struct ack { public struct _Clear_guard { } }
    public struct acl { public struct _Clear_guard { } }
    public struct acm { public struct _Clear_guard { } }
    public struct acp { }
    public struct acr { }
    public struct act { }
    public struct acw { }
    public struct acy { }
    public struct ade { }
    public struct adk { }
    public struct adl { }
    public struct adm { }
    public struct adn { }
    public struct adp { }
    public struct adq { }
    public struct adr { }
    public struct ads { }
    public struct adt { }
    public struct adu { }
    public struct adv { }
    public struct adw { }
    public struct adx { }
    public struct ady { }
    public struct adz { }
    public struct aea { }
    public struct aev { }
    public struct aew { }
    public struct aex { }
    public struct aey { }
    public struct afc { }
    public struct afd { }
    public struct afe { }
    public struct aff { }
    public struct afg { }
    public struct afh { }
    public struct afi { }
    public struct afj { }
    public struct afs { }
    public struct agf { }
    public struct agi { }
    public struct agk { }
    public struct ags { }
    public struct agx { }
    public struct aic { }
    public struct aik { }
    public struct ajf { }
    public struct ajg { }
    public struct ajo { }
    public struct ajw { }
    public struct ajy { }
    public struct akb { }
    public struct akg { }
    public struct akh { }
    public struct aki { }
    public struct akj { }
    public struct akn { }
    public struct ale { }
    public struct alx { }
    public struct aly { }
    public struct alz { }
    public struct ama { }
    public struct amh { }
    public struct ams { }
    public struct amt { }
    public struct amx { }
    public struct ank { }
    public struct anl { }
    public struct anq { }
    public struct anr { }
    public struct anz { }
    public struct aoa { }
    public struct aob { }
    public struct aod { }
    public struct aoo { }
    public struct apw { }
    public struct apz { }
    public struct aqa { }
    public struct aqb { }
    public struct aqe { public struct _Clear_guard { } }
    public struct aqg { }
    public struct aqk { }
    public struct aql { }
    public struct aqo { }
    public struct aqp { }
    public struct aqq { }
    public struct aqr { }
    public struct aqz { }
    public struct are { }
    public struct ark { }
    public struct aro { }
    public struct art { }
    public struct aru { }
    public struct asg { }
    public struct asm { }
    public struct asn { }
    public struct aso { }
    public struct ass { }
    public struct atn { }
    public struct ato { }
    public struct aua { }
    public struct aue { }
    public struct auf { }
    public struct auh { }
    public struct auj { }
    public struct auk { }
    public struct bc { }
    public struct dq { }
    public struct dw { }
    public struct dx { }
    public struct dy { }
    public struct dz { }
    public struct eg { }
    public struct fa { }
    public struct fo { }
    public struct ft { }
    public struct ga { }
    public struct gd { }
    public struct ge { }
    public struct gf { }
    public struct gg { }
    public struct gh { }
    public struct gp { }
    public struct gr { }
    public struct hh { }
    public struct hw { }
    public struct hy { }
    public struct hz { }
    public struct ij { }
    public struct ix { }
    public struct jb { }
    public struct jc { }
    public struct ji { }
    public struct kk { }
    public struct kn { }
    public struct ko { }
    public struct kp { }
    public struct kr { }
    public struct ku { }
    public struct kw { }
    public struct ky { }
    public struct kz { }
    public struct le { }
    public struct lf { }
    public struct ln { }
    public struct lw { }
    public struct lx { }
    public struct ly { }
    public struct lz { }
    public struct ma { }
    public struct mx { }
    public struct na { }
    public struct ne { }
    public struct ni { }
    public struct oh { }
    public struct oi { }
    public struct oo { }
    public struct op { }
    public struct oz { }
    public struct ra { }
    public struct rc { }
    public struct rd { }
    public struct rf { }
    public struct rm { }
    public struct ru { }
    public struct sd { }
    public struct td { }
    public struct tf { }
    public struct tg { }
    public struct tl { }
    public struct tt { }
    public struct tz { }
    public struct ul { }
    public struct un { }
    public struct uq { }
    public struct uv { }
    public struct vg { }
    public struct vh { }
    public struct vk { }
    public struct vm { }
    public struct vn { }
    public struct vq { }
    public struct vv { }
    public struct vw { }
    public struct vx { }
    public struct wd { }
    public struct wf { }
    public struct wk { }
    public struct wt { }
    public struct wz { }
    public struct xk { }
    public struct xr { }
    public struct xt { }
    public struct xw { }
    public struct xx { }
    public struct xz { }
    public struct ya { public struct _Clear_guard { } }
    public struct yd { }
    public struct ye { }
    public struct yf { }
    public struct yg { }
    public struct yh { }
    public struct yi { }
    public struct yk { }
    public struct yp { }
    public struct yq { }
    public struct zj { }
    public struct zk { }
    public struct zl { }
    public struct zm { }
    public struct zn { }
    public struct zo { }
    public struct zp { }
    public struct zt { }
    public struct zw { }
    public struct zy { }
}

namespace ACAD_COMMAND
{
    public struct AcadCommandA { }
    public struct AcadCommandAppDispDocPane { }
    public struct AcadCommandAppDisplaySetting { }
    public struct AcadCommandAppEditRedo { }
    public struct AcadCommandAppEditSelectAll { }
    public struct AcadCommandAppEditUndo { }
    public struct AcadCommandAppEditUndoMark { }
    public struct AcadCommandAppFileCloseAll { }
    public struct AcadCommandAppFileExportFBX { }
    public struct AcadCommandAppFileExportImageBatch { }
    public struct AcadCommandAppFileExportOBJ { }
    public struct AcadCommandAppFileExportSTL { }
    public struct AcadCommandAppFileHelp { }
    public struct AcadCommandAppFileImport { }
    public struct AcadCommandAppFileSave { }
    public struct AcadCommandAppManageAppLoad { }
    public struct AcadCommandAppManageCmdList { }
    public struct AcadCommandAppManageLicenseMan { }
    public struct AcadCommandAppManageLicenseReg { }
    public struct AcadCommandAppManageOption { }
    public struct AcadCommandAppManageVarList { }
    public struct AcadCommandAppManageVersionInfo { }
    public struct AcadCommandAppUnitTestTestAll { }
    public struct AcadCommandAppWindowCascade { }
    public struct AcadCommandAppWindowTileHorz { }
    public struct AcadCommandAppWindowTileVert { }
    public struct AcadCommandCollisionDetection { }
    public struct AcadCommandDebugHotSpot { }
    public struct AcadCommandDebugShowInforAbout3DMeshes { }
    public struct AcadCommandIfcCreateBeam { }
    public struct AcadCommandIfcCreateColumn { }
    public struct AcadCommandIfcCreateFooting { }
    public struct AcadCommandIfcCreateSlab { }
    public struct AcadCommandIfcCreateWall { }
    public struct AcadCommandIfcExplore { }
    public struct AcadCommandIfcFindEntity { }
    public struct AcadCommandIfcHeaders { }
    public struct AcadCommandIfcModifyDeleteUnitTest { }
    public struct AcadCommandMeasureID { }
    public struct AcadCommandSaveTakeOffAllAsUnitTest { }
    public struct AcadCommandViewPortD3 { }
    public struct AcadCommandViewPortElevation { }
    public struct AcadCommandViewPortPlan { }
    public struct AcadCommandViewPortQuantity { }
    public struct AcadCommandViewPortSearch { }
    public struct AcadCommandViewPortSection { }
    public struct AcadCommandViewToolRedraw { }
    public struct AcadCommandViewToolRegen { }
    public struct AcadCommandViewToolSelRectA { }
}

namespace ACAD_DLG
{
    public struct DlgAcadA { }
    public struct DlgAcadAbout { }
    public struct DlgAcadAddBuilding { }
    public struct DlgAcadAddGrid { }
    public struct DlgAcadAddInstance { }
    public struct DlgAcadAddPlan { }
    public struct DlgAcadAddSection { }
    public struct DlgAcadAddSite { }
    public struct DlgAcadAddStorey { }
    public struct DlgAcadChangeSelectType { }
    public struct DlgAcadCollisionDetection { }
    public struct DlgAcadDispDockPane { }
    public struct DlgAcadDisplaySetting { }
    public struct DlgAcadFilter { }
    public struct DlgAcadFindBase { }
    public struct DlgAcadHeaders { }
    public struct DlgAcadHyperLink { public struct HyperLink { } }
    public struct DlgAcadHyperLinkAdd { }
    public struct DlgAcadIFCExplore { }
    public struct DlgAcadIFCExploreSelect { }
    public struct DlgAcadQuantity { }
    public struct DlgAcadResizeableA { }
    public struct DlgAcadSelectType { }
    public struct DlgAcadSimpleListImp { }
    public struct DlgFindByHyperLink { }
    public struct DlgFindByProperty { }
    public struct DlgFindGroup { }
    public struct DlgFindImp { }
    public struct DocPaneData { }
}

namespace ACAD_TREE
{
    public struct TreeNodeEntityGroup { }
    public struct TreeNodeInst { }
    public struct TreeNodeProfileGroupA { }
    public struct TreeNodeViewGroupA { }
    public struct TreeNodeViewGroupElevation { }
    public struct TreeNodeViewGroupMisc { }
    public struct TreeNodeViewGroupPlan { }
    public struct TreeNodeViewGroupProfilesCircles { }
    public struct TreeNodeViewGroupProfilesOthers { }
    public struct TreeNodeViewGroupProfilesPipes { }
    public struct TreeNodeViewGroupProfilesRectangles { }
    public struct TreeNodeViewGroupProfilesRectangularPipes { }
    public struct TreeNodeViewGroupProfilesShapeIs { }
    public struct TreeNodeViewGroupProfilesShapeLs { }
    public struct TreeNodeViewGroupQuantity { }
    public struct TreeNodeViewGroupSearch { }
    public struct TreeNodeViewGroupSection { }
}

namespace ATL
{
    public struct CAtlModule { }
    /// <summary>
    /// CComBSTR holds no m_str string pointer and has no string methods in this stub, unlike ATL.
    /// </summary>
    public struct CComBSTR { }
    /// <summary>
    /// CComCriticalSection is empty in this stub, unlike ATL, where it wraps a CRITICAL_SECTION
    /// member m_sec and provides Init, Lock, Unlock and Term.
    /// </summary>
    public struct CComCriticalSection { }
    public struct CComModule { }
    public struct CRegObject { }
    public struct _ATL_MODULE70 { }
    /// <summary>
    /// _ATL_REGMAP_ENTRY has no szKey or szData fields in this stub, unlike ATL's registry
    /// replacement-map entry.
    /// </summary>
    public struct _ATL_REGMAP_ENTRY { }
    public struct apb { }
    public struct apd { }
    public struct ape { }
    public struct aph { }
    public struct api { }
    public struct ay { }
    public struct dt { }
    public struct ib { }
    public struct io { }
}

namespace ACAD_MV
{
    public struct AcadMVApp { }
    public struct AcadMVDoc { }
    public struct AcadMVDocManager { }
    public struct AcadMVMainFrm { }
    public struct AcadMVView3D { }
    public struct AcadMVViewElevation { }
    public struct AcadMVViewGrid2 { }
    public struct AcadMVViewIF { }
    public struct AcadMVViewPlan { }
    public struct AcadMVViewSection { }
}

namespace ACAD_CORE
{
    public struct AcadCoreAuxIfcElement { }
    public struct AcadCoreAuxIfcRep { }
    public struct AcadCoreDbA { }
    public struct AcadCoreDlgFile { public struct FILE_ { } }
    public struct AcadCoreDoc { }
    public struct AcadCoreVisualDataCreator { public struct Imp { } }
}

namespace GE3D
{
    public struct Curve3d { }
    public struct Line3d { }
    public struct Matrix3d { }
    public struct Point3d { }
    public struct Polygon3d { }
    public struct Vector3d { }
}

namespace UTIL
{
    public struct TreeNode { }
    public struct UndoUnit { }
    public struct UndoUnitMark { }
    public struct bd { }
    public struct nr { }
}

namespace COMMAND
{
    public struct CommandA { }
    public enum EQEND_ { EQEND_0 = 0 }
    public struct Keyword { }
    public struct Query { }
}

namespace GL3D
{
    public struct Facet { }
    public struct LineSegs { }
    public struct MeshA { }
    public enum SELECT_ { SELECT_2 = 2 }
}

namespace LIBSOLIDIF
{
    public struct FaceA { }
    public struct SolidA { public struct Mesh { } }
    public struct SurfaceA { }
}

namespace MFC
{
    public struct DocPaneTree { }
    public struct MFCDoc { }
    public struct MFCMainFrameMDI { }
    public struct MFCView { }
}

namespace DLG
{
    public struct DlgCommon { }
    public struct DlgFile { public struct FILE_ { } }
    public struct ResizeDialog { }
}

namespace ACAD_PLUGIN
{
    public struct AcadPlugin { }
    public struct AcadPluginIF { public struct SysValHelper { } }
}

namespace ACAD_XML
{
    public struct XmlIFCExploreContextMenue { }
    public struct XmlTreeNode { }
}

namespace EXCEPTION
{
    public struct ExceptionA { }
    public struct ExceptionAssert { }
}

namespace LIBIFC
{
    public struct Building { }
    public struct StoreyProduct { }
}

namespace LibComServer
{
    public struct ComBcadDocument { }
    public struct IBcadView { }
}

namespace PSET
{
    public struct Property { }
    public struct PropertySet { }
}

namespace ABSTRUCT
{
    public struct OBJECT { }
}

namespace ACAD_FACADE
{
    public struct GridRec { }
}

namespace LIBSOLID
{
    public struct MkSolid { }
}

namespace MVGL
{
    public struct MVGLView { }
}

namespace XMLIF
{
    public struct Element { }
}

namespace d
{
    public struct __clr_placement_new_t { }
}

namespace n.__l2
{
    public struct ase { }
}
