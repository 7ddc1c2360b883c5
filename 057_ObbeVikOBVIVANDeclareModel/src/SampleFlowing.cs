using System;

namespace ObbeVik.OBVIVAN.Declare.Model
{
    /// <summary>
    /// Serializing any of these types throws unless SampleInfo is also marked Serializable.
    /// </summary>
    [Serializable]
    public partial class BaseModel : BRARITOR.Model.SampleInfo
    {
        public BaseModel()
        {
            
        }
    }

    /// <summary>
    /// Its own members (the step, the operator, the return reason) are in SampleFlowingMembers.cs.
    /// </summary>
    [Serializable]
    public partial class SampleFlowing : BaseModel
    {
        public SampleFlowing()
        {
            
        }
    }
    /// <summary>
    /// @summary 文件信息
    /// </summary>
    [Serializable]
    public partial class SampleFile : BaseModel
    {
        public SampleFile()
        {
            
        }
    }
}
