using System;
using System.Windows.Forms;
using System.Drawing;
using MELNOTOR3DRender;
using MELNOTOR3DManager;
using System.ComponentModel;

namespace MileLin
{
    /// <summary>
    /// Finestra Forms L3_4
    /// </summary>
	public partial class SymeNixL3 : SymeNixL2
    {
        /// <summary>
        /// Costruttore per il Designer
        /// </summary>
        public SymeNixL3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Costruttore
        /// </summary>
        /// <param name="R_">Oggetto Render</param>
        /// <param name="args_"> String [] valori della riga di comando </param>
        public SymeNixL3(RenderC R_, string[] args_)  : base(R_,args_)
		{
            // The base constructor has already run with R_ and args_; this call applies only this
            // class's designer settings on top of it.
            InitializeComponent();
            setAnchor();
            Bitmap immagine = new Bitmap(MileLin.Properties.Resources.b_blu);

        }
	}
}
