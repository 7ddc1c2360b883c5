using System;

namespace ObbeVik.OBVIVAN.Declare.Model
{
    /// <summary>
    /// Serializing any of these types throws unless SampleInfo is also marked Serializable.
    /// </summary>
    [Serializable]
    public class BaseModel : BRARITOR.Model.SampleInfo
    {
        public BaseModel()
        {
            
        }
    }

    /// <summary>
    /// Adds no members; its serialized content is exactly the inherited SampleInfo fields.
    /// </summary>
    [Serializable]
    public class SampleFlowing : BaseModel
    {
        public SampleFlowing()
        {
            
        }
    }
    /// <summary>
    /// @summary 文件信息
    /// </summary>
    [Serializable]
    public class SampleFile : BaseModel
    {
        public SampleFile()
        {
            
        }
    }
}
