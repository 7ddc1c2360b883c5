/*
 * Declares an empty class whose only member is a parameterless constructor and which holds no
 * state.
 */
using ZrUserFormBase;
using System.Windows.Forms;
using BRARITOR.SystemExtendFunction;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;
using BRARITOR.Sample;
using ZR.Runtime;

using BRARITOR.Model;
namespace ZrTrialTaskManage.Audit
{
    class Bll
    {
        public Bll()
        { }
    }
}
