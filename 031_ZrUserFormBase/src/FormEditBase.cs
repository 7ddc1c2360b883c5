/*
 * Centers add and edit dialogs on screen with a fixed single border and a white background, and
 * hooks Load so that SystemIconControl sets the toolbar images once the form loads.
 */
using System.Drawing;
using System.Windows.Forms;
using BRARITOR.Base;
using ZrApplicationMap;
using BRARITOR.Base.CommonFunctions;

namespace ZrUserFormBase
{
    public class FormEditBase : FormBase
    {
        public enum OperateType { Add, Update, CopyAdd, Edit };
        public bool baseIsLoadDone = false;
        private System.ComponentModel.IContainer components = null;
        public bool BaseIsSaved = false;

        public FormEditBase()
        {
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.InitFormStyle();
        }

        /// <summary>
        /// Runs from the constructor before any derived constructor body, so overrides cannot rely
        /// on fields set there; each call subscribes one more Load handler.
        /// </summary>
        public virtual void InitFormStyle( bool sizeBySystemCalc=false)
        {
            this.BackColor = Color.White;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.BackColor = Color.White;
            this.Load += (s, e) => SystemIconControl.SetToolBarImage(this);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes this class's own designer container, then FormBase.Dispose disposes its
            // separate one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormEditBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(569, 372);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormEditBase";
            this.Text = "FormEditBase";
            this.ResumeLayout(false);

        }

        #endregion

       
    }
}
