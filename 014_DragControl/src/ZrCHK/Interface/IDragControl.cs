/*
 * Contract for a form with an editable layout. It can load a saved layout, with or without setting
 * mode. It can also open editing with callbacks for adding, field setting, deleting, selecting,
 * deselecting and the property menu, save to a string, and close editing.
 */
using System.Windows.Forms;

namespace ZrCHK.Interface
{
    public interface IDragControl
    {
        void LoadDragSet(bool IsUISet);
        void OpenDragSet(DragControl.Controller.AddControlHander addControlMethod, DragControl.Controller.SetControFieldHander setControlFieldMethod, DragControl.Controller.DeleteControlHander deleteControlMethod, DragControl.Controller.SelectControlHander selectControlHander, DragControl.Controller.CancelSelectControlHander cancelSelectControlHander, DragControl.Controller.ShowControlPropertyMenuHandler ShowControlPropertyMenuEvent);
        string SaveDragSet();
        void CloseDragSet();
    }

}
