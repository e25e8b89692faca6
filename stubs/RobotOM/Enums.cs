// Stand-in for the host program's object model (not available here): the enumerations.
namespace RobotOM
{
    public enum IRobotCodeType { I_CT_STEEL_CONNECTION }
    public enum IRJointConnectionType { I_JCT_GUSSET_FLANGE = 1, I_JCT_GUSSET_SIMPLE = 2 }
    /// <summary>How the joint was defined: on a node of the structure, or by the wizard.</summary>
    public enum IRJointConnectionDefType { I_JCDT_STRUCTURE = 0, I_JCDT_WIZARD = 1 }
    public enum IRJointComponentType { I_JCPT_BAR }
    public enum IRJointAngleUnit { I_JAU_RAD, I_JAU_DEG }
    public enum IRJointGussetFixType { I_JGF_TO_SIDE, I_JGF_TO_UPPER_EDGE }
    public enum IRJointGussetSimpleProfilePosition { IJGSPP_INSIDE, IJGSPP_OUTSIDE }
    public enum IRJointGussetFlangeProfileCutting { I_JGFPC_INDIVIDUALLY, I_JGFPC_CONTINUES }
    public enum IRJointBoltShearPortion { I_JBSP_THREADED, I_JBSP_UNTHREADED }
    public enum IRJointWeldType { I_JWT_GROOVE, I_JWT_FILLET }
    public enum IRJointGussetDiagonalePositionType
    {
        I_JGDP_ALONG_LONGER_EDGE,
        I_JGDP_ALONG_LONGER_EDGE_ROTATED,
        I_JGDP_ALONG_SHORTER_EDGE,
        I_JGDP_ALONG_SHORTER_EDGE_ROTATED
    }
}
