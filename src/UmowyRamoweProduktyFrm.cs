/*
 * Lists products whose CPV code is not linked to any contract that has records between the two
 * given dates, and lets the user tick some and link them to the contract selected in the caller's
 * tree. The constructor keeps the tree and dates, shows the selected contract's text, then builds
 * the list through PobierzDane. Products sharing a CPV code collapse into one row, and products
 * without a code show in red and cannot stay ticked. Przydziel writes one link record per ticked
 * row and closes the form. The arrow buttons move the shared tree's selection between sibling
 * nodes.
 */
namespace Obiadek43
{
	using System;
	using System.Windows.Forms;
	using System.Data;

	public class UmowyRamoweProduktyFrm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The constructor replaces this instance with the caller's tree, so selection changes made
		/// here also change the caller's tree.
		/// </summary>
		public TreeView tree = new TreeView();
		private DateTime dOd;
		private DateTime dDo;
		public Button LewoBtn;
		private ToolTip ToolTip1;
		public TextBox txtUmowa;
		public Button btnPrzydziel;
		public Button btnZamknij;
		public Button PrawoBtn;
		public ListView lstProdukty;
		private ColumnHeader lstProduktyColumnHeader0;
		public ProgressBar prgLoad;
		private System.Windows.Forms.Panel panel1;
		private System.ComponentModel.IContainer components = null;

		public UmowyRamoweProduktyFrm(TreeView pTree, DateTime pDataOd, DateTime pDataDo)
		{
			InitializeComponent();

			tree = pTree;
			dOd = pDataOd;
			dDo = pDataDo;


			// Needs a selected node with a non-empty Name, or this line throws; a leading "k"
			// marks a contract node.
			if (tree.SelectedNode.Name.Substring(0, 1) == "k")
			{
				txtUmowa.Text = tree.SelectedNode.Text;
			}

			PobierzDane();
		}

		private void PobierzDane()
		{
			DataSet dsProdukty = new DataSet();
			Produkty.DajWszystko(Module1.podmiot, dsProdukty);

			this.prgLoad.Minimum = 0;
			// The maximum is one step per product row, matching the single increment at the end of
			// each loop pass.
			this.prgLoad.Maximum = dsProdukty.Tables[0].Rows.Count;
			this.prgLoad.Value = 0;
			this.prgLoad.Visible = true;

			bool istnieje;
			foreach (DataRow dr in dsProdukty.Tables[0].Rows)
			{
				istnieje = false;
				Produkty rpProdukty = Produkty.DataRow2Produkty(dr);
				if (string.IsNullOrWhiteSpace(rpProdukty.idCPVWZZ))
				{
					// The key is "b" plus the product id; red is the marker that the ItemCheck
					// handler uses to refuse ticks.
					ListViewItem lvi = lstProdukty.Items.Add("b" + rpProdukty.idProduktu, rpProdukty.nazwa, -1);
					lvi.ForeColor = System.Drawing.Color.Red;
				}
				else
				{
					istnieje = false;

					DataSet ds = new DataSet();
					Umowy_CPVWZZ.DajWszystkoDlaIdCPV(Module1.podmiot, rpProdukty.idCPVWZZ, ds);

					foreach (DataRow dr1 in ds.Tables[0].Rows)
					{
						Umowy_CPVWZZ rp = Umowy_CPVWZZ.DataRow2Umowy_CPVWZZ(dr1);

						DataSet dt = new DataSet();
						// One query runs per contract linked to this code, and any result in the
						// dOd to dDo range hides the product.
						UmowyRamowe.DajWszystkoDlaPrzedzialuDatIUmowy(Module1.podmiot, dOd, dDo, rp.idUmowy, dt);

						if (dt.Tables[0].Rows.Count > 0) istnieje = true;
					}

					if (!istnieje)
					{
						bool ist = false;
						// Rows are keyed "p" plus the CPV code, so a second product with the same
						// code is appended to the existing row, e.g. " Chleb" becomes " Chleb,
						// Bułka".
						for (int ii = 0; ii < lstProdukty.Items.Count; ii++)
						{
							if (lstProdukty.Items[ii].Name == "p" + rpProdukty.idCPVWZZ)
							{
								ist = true;
								lstProdukty.Items[ii].Text = lstProdukty.Items[ii].Text + ", " + rpProdukty.nazwa;
							}
						}

						if (!ist)
							lstProdukty.Items.Add("p" + rpProdukty.idCPVWZZ, " " + rpProdukty.nazwa, -1);
					}
				}

				this.prgLoad.Value = this.prgLoad.Value + 1;
			}

			this.prgLoad.Visible = false;

			// Sorting is ascending by row text, so row order does not follow load order.
			lstProdukty.Sorting = SortOrder.Ascending;

			lstProdukty.Sort();

		}

		private void Przydziel()
		{
			string idUmowy;
			string idCPVWZZ;

			int i = 0;
			foreach (ListViewItem item in lstProdukty.Items)
			{
				if (item.Checked)
					i++;
			}


			if (i == 0)
			{
				MessageBox.Show("Zaznacz produkty!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Poprzednia/Następna may have moved the selection onto a node that is not a contract.
			if (tree.SelectedNode.Name.Substring(0, 1) != "k")
			{
				MessageBox.Show("Zaznaczona pozycja nie jest umową. Przydzielenie jest niemożliwe!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			if (MessageBox.Show("Przydzielić " + i + " produktów do umowy " + txtUmowa.Text + "?", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
				return;


			// The contract id is the node name without its "k" prefix, e.g. "k12" gives "12".
			idUmowy = tree.SelectedNode.Name;
			idUmowy = idUmowy.Substring(1);

			i = lstProdukty.Items.Count;


			DataSet dsUmowy_CPVWZZ = new DataSet();
			Umowy_CPVWZZ.DajWszystko(Module1.podmiot, dsUmowy_CPVWZZ);

			foreach (ListViewItem item in lstProdukty.CheckedItems)
			{
				// Dropping the first character turns a "p"-keyed row name back into its CPV code.
				idCPVWZZ = item.Name.Substring(1);
				Umowy_CPVWZZ umowy_cpvwzz = new Umowy_CPVWZZ();

				umowy_cpvwzz.podmiot = Module1.podmiot;
				umowy_cpvwzz.idCPVWZZ = idCPVWZZ;
				umowy_cpvwzz.idUmowy = idUmowy;
				umowy_cpvwzz.Dopisz();
			}

			this.Close();
		}


		private void btnZamknij_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Moves to the previous sibling only and updates txtUmowa only for "k" nodes, so the text
		/// can still name an earlier contract.
		/// </summary>
		private void LewoBtn_Click(System.Object sender, System.EventArgs e)
		{
			if (tree.SelectedNode.PrevNode == null)
			{
				return;
			}
			else
			{
				tree.SelectedNode = tree.SelectedNode.PrevNode;
				if (tree.SelectedNode.Name.Substring(0, 1) == "k")
				{
					txtUmowa.Text = tree.SelectedNode.Text;
				}
			}
		}

		private void PrawoBtn_Click(System.Object sender, System.EventArgs e)
		{
			if (tree.SelectedNode.NextNode == null)
			{
				return;
			}
			else
			{
				tree.SelectedNode = tree.SelectedNode.NextNode;
				if (tree.SelectedNode.Name.Substring(0, 1) == "k")
				{
					txtUmowa.Text = tree.SelectedNode.Text;
				}
			}
		}

		/// <summary>
		/// Cancels only attempts to tick red rows; unticking is always allowed.
		/// </summary>
		private void lstProdukty_ItemCheck(System.Object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			int i = e.Index;
			if (lstProdukty.Items[i].ForeColor != System.Drawing.Color.Red)
				return;

			if (e.NewValue == CheckState.Unchecked)
				return;

			e.NewValue = CheckState.Unchecked;
			lstProdukty.Items[i].Focused = true;

			MessageBox.Show("Produkt nie ma zdefiniowanego kodu CPV. Przydzielenie jest niemożliwe!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			// Mono ignores NewValue, so the tick is also taken back once the event is over.
			BeginInvoke(new MethodInvoker(() => lstProdukty.Items[i].Checked = false));
		}


		private void btnPrzydziel_Click(System.Object sender, System.EventArgs e)
		{
			Przydziel();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UmowyRamoweProduktyFrm));
			this.LewoBtn = new Button();
			this.txtUmowa = new TextBox();
			this.btnPrzydziel = new Button();
			this.btnZamknij = new Button();
			this.PrawoBtn = new Button();
			this.lstProdukty = new ListView();
			this.lstProduktyColumnHeader0 = new ColumnHeader();
			this.prgLoad = new ProgressBar();
			this.ToolTip1 = new ToolTip(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			//LewoBtn
			this.LewoBtn.BackColor = System.Drawing.SystemColors.Control;
			this.LewoBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.LewoBtn.Image = (System.Drawing.Image)resources.GetObject("LewoBtn.Image");
			this.LewoBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LewoBtn.Location = new System.Drawing.Point(158, 19);
			this.LewoBtn.Name = "LewoBtn";
			this.LewoBtn.Size = new System.Drawing.Size(172, 30);
			this.LewoBtn.TabIndex = 10;
			this.LewoBtn.TabStop = false;
			this.LewoBtn.Text = "Poprzednia kategoria";
			this.LewoBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.LewoBtn, "Poprzednia kategoria");
			this.LewoBtn.UseVisualStyleBackColor = false;
			this.LewoBtn.Click += new System.EventHandler(this.LewoBtn_Click);
			//txtUmowa
			this.txtUmowa.BackColor = System.Drawing.SystemColors.Window;
			this.txtUmowa.Dock = DockStyle.Top;
			this.txtUmowa.Enabled = false;
			this.txtUmowa.ForeColor = System.Drawing.SystemColors.WindowText;
			this.txtUmowa.Location = new System.Drawing.Point(0, 0);
			this.txtUmowa.Name = "txtUmowa";
			this.txtUmowa.Size = new System.Drawing.Size(637, 24);
			this.txtUmowa.TabIndex = 16;
			//btnPrzydziel
			this.btnPrzydziel.BackColor = System.Drawing.SystemColors.Control;
			this.btnPrzydziel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnPrzydziel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnPrzydziel.Location = new System.Drawing.Point(10, 20);
			this.btnPrzydziel.Name = "btnPrzydziel";
			this.btnPrzydziel.Size = new System.Drawing.Size(112, 30);
			this.btnPrzydziel.TabIndex = 12;
			this.btnPrzydziel.Text = "<< Przydziel";
			this.btnPrzydziel.UseVisualStyleBackColor = false;
			this.btnPrzydziel.Click += new System.EventHandler(this.btnPrzydziel_Click);
			//btnZamknij
			this.btnZamknij.BackColor = System.Drawing.SystemColors.Control;
			this.btnZamknij.DialogResult = DialogResult.Cancel;
			this.btnZamknij.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnZamknij.Image = (System.Drawing.Image)resources.GetObject("btnZamknij.Image");
			this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnZamknij.Location = new System.Drawing.Point(531, 19);
			this.btnZamknij.Name = "btnZamknij";
			this.btnZamknij.Size = new System.Drawing.Size(94, 30);
			this.btnZamknij.TabIndex = 7;
			this.btnZamknij.Text = "Zamknij";
			this.btnZamknij.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ToolTip1.SetToolTip(this.btnZamknij, "Zamknij okno");
			this.btnZamknij.UseVisualStyleBackColor = false;
			this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
			//PrawoBtn
			this.PrawoBtn.BackColor = System.Drawing.SystemColors.Control;
			this.PrawoBtn.ForeColor = System.Drawing.SystemColors.ControlText;
			this.PrawoBtn.Image = (System.Drawing.Image)resources.GetObject("PrawoBtn.Image");
			this.PrawoBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.PrawoBtn.Location = new System.Drawing.Point(336, 19);
			this.PrawoBtn.Name = "PrawoBtn";
			this.PrawoBtn.Size = new System.Drawing.Size(165, 30);
			this.PrawoBtn.TabIndex = 9;
			this.PrawoBtn.TabStop = false;
			this.PrawoBtn.Text = "Następna kategoria";
			this.PrawoBtn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ToolTip1.SetToolTip(this.PrawoBtn, "Następna kategoria");
			this.PrawoBtn.UseVisualStyleBackColor = false;
			this.PrawoBtn.Click += new System.EventHandler(this.PrawoBtn_Click);
			//lstProdukty
			this.lstProdukty.BackColor = System.Drawing.SystemColors.Window;
			this.lstProdukty.CheckBoxes = true;
			this.lstProdukty.Columns.AddRange(new ColumnHeader[] {this.lstProduktyColumnHeader0});
			this.lstProdukty.Dock = DockStyle.Fill;
			this.lstProdukty.ForeColor = System.Drawing.SystemColors.WindowText;
			this.lstProdukty.HideSelection = false;
			this.lstProdukty.LabelEdit = true;
			this.lstProdukty.Location = new System.Drawing.Point(0, 0);
			this.lstProdukty.MultiSelect = false;
			this.lstProdukty.Name = "lstProdukty";
			this.lstProdukty.Size = new System.Drawing.Size(637, 474);
			this.lstProdukty.Sorting = SortOrder.Ascending;
			this.lstProdukty.TabIndex = 17;
			this.lstProdukty.UseCompatibleStateImageBehavior = false;
			this.lstProdukty.View = System.Windows.Forms.View.Details;
			this.lstProdukty.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstProdukty_ItemCheck);
			//lstProduktyColumnHeader0
			this.lstProduktyColumnHeader0.Text = "Produkt";
			this.lstProduktyColumnHeader0.Width = 387;
			//prgLoad
			this.prgLoad.Dock = DockStyle.Bottom;
			this.prgLoad.Location = new System.Drawing.Point(0, 474);
			this.prgLoad.Name = "prgLoad";
			this.prgLoad.Size = new System.Drawing.Size(637, 11);
			this.prgLoad.TabIndex = 15;
			this.prgLoad.Visible = false;
			//panel1
			this.panel1.BackColor = System.Drawing.Color.LightCyan;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.btnPrzydziel);
			this.panel1.Controls.Add(this.LewoBtn);
			this.panel1.Controls.Add(this.btnZamknij);
			this.panel1.Controls.Add(this.PrawoBtn);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 485);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(637, 73);
			this.panel1.TabIndex = 18;
			//UmowyRamoweProduktyFrm
			this.AutoScaleDimensions = new System.Drawing.SizeF(96.0f, 96.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(637, 558);
			this.Controls.Add(this.txtUmowa);
			this.Controls.Add(this.lstProdukty);
			this.Controls.Add(this.prgLoad);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UmowyRamoweProduktyFrm";
			this.ShowIcon = false;
			this.Text = "Nieprzydzielone produkty";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
