/*
 * Edits one layer as a single row: a material choice filtered to the layer's zone and traffic
 * category, a thickness spinner, an optional CBR field and a notification icon. InitializeData
 * must run first, because every other path reads m_layerRef. Edits are written straight into the
 * Layer object passed in, and OnChangeLayer is raised after each change. The add and delete
 * buttons only raise events and leave the work to the owner.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using ObdeRix;
using ObdeRix.Base;

namespace TALVINOR.Controls
{
	public partial class UCLayer : UserControl
	{
		public delegate void LayerDelegate(object sender, EventArgs e);

		public event LayerDelegate OnChangeLayer;
		public event LayerDelegate AddLayer;
		public event LayerDelegate DeleteLayer;

		#region Private members
		private Layer m_layerRef = null;
		/// <summary>
		/// Private copy of the materials table, so removing invalid rows leaves the shared table
		/// untouched.
		/// </summary>
		private DataTable m_tableMaterialsCloned = null;
		private bool m_bThickIsIndef = false;
		private bool m_bShowExtraInfo = false;
		private bool m_bCanInsert = false;
		private bool m_bCanDelete = false;
		private bool m_bCanChangeMaterial = false;
		/// <summary>
		/// Last spinner value seen, used by the snap logic to recognise a single arrow step.
		/// </summary>
		private decimal m_dThickOldValue = 0;
		#endregion

		#region Public properties
		public Layer Layer
		{
			get { return m_layerRef; }
			set { m_layerRef = value; }
		}

		/// <summary>
		/// Null when nothing is selected or the selected value is not a boxed int, such as before
		/// the combo is bound.
		/// </summary>
		public Material Material
		{
			get
			{
				if (comboMaterials.SelectedValue != null && comboMaterials.SelectedValue.GetType().Equals(typeof(int)))
				{
					return MaterialsFactory.Instance.GetMaterial(Convert.ToInt32(comboMaterials.SelectedValue));
				}
				else
				{
					return null;
				}
			}
		}
		#endregion

		#region Private properties
		/// <summary>
		/// The combo and a read-only text box sit at the same spot, and exactly one of them is
		/// shown.
		/// </summary>
		private bool CanChangeMaterial
		{
			get { return m_bCanChangeMaterial; }
			set
			{
				if (m_bCanChangeMaterial != value)
				{
					m_bCanChangeMaterial = value;
					comboMaterials.Visible = m_bCanChangeMaterial;
					tboxMaterial.Visible = !m_bCanChangeMaterial;
				}
			}
		}

		private bool CanInsert
		{
			get { return m_bCanInsert; }
			set
			{
				if (m_bCanInsert != value)
				{
					m_bCanInsert = value;
					btAddLayer.Visible = m_bCanInsert;
				}
			}
		}

		private bool CanDelete
		{
			get { return m_bCanDelete; }
			set
			{
				if (m_bCanDelete != value)
				{
					m_bCanDelete = value;
					btDeleteLayer.Visible = m_bCanDelete;
				}
			}
		}

		/// <summary>
		/// Moves the add and delete buttons to fill or leave room for the extra-info control. With
		/// that control at 312 and 82 wide, hidden puts them at 312 and 333, and shown puts them at
		/// 396 and 417.
		/// </summary>
		private bool ShowExtraInfo
		{
			get { return m_bShowExtraInfo; }
			set
			{
				if (m_bShowExtraInfo != value)
				{
					m_bShowExtraInfo = value;
					ucExtraInfo.Visible = m_bShowExtraInfo;

					if (!m_bShowExtraInfo)
					{
						btAddLayer.Left = ucExtraInfo.Left;
						btDeleteLayer.Left = btAddLayer.Left + 21;
					}
					else
					{
						btAddLayer.Left = ucExtraInfo.Right + 2;
						btDeleteLayer.Left = btAddLayer.Left + 21;
					}
				}
			}
		}

		/// <summary>
		/// The "Indefinido" box replaces both the spinner and the N/A box. Otherwise
		/// UpdateInterface picks between those two by HasThickness.
		/// </summary>
		private bool ThickIsIndef
		{
			get { return m_bThickIsIndef; }
			set
			{
				if (m_bThickIsIndef != value)
				{
					m_bThickIsIndef = value;
					tboxThick.Visible = tboxThickNA.Visible = !m_bThickIsIndef;
					tboxThickIndef.Visible = m_bThickIsIndef;
				}
			}
		}
		#endregion

		#region Constructor
		public UCLayer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region Events dispatcher
		private void DoChangeLayer()
		{
			if (OnChangeLayer != null)
			{
				OnChangeLayer(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Writes the thickness and notifies only when it differs from the layer's value, so
		/// leaving the field unchanged raises nothing.
		/// </summary>
		private void UpdateThick()
		{
			double dValue = (double)tboxThick.Value;
			if (dValue != m_layerRef.Thick)
			{
				m_layerRef.Thick = dValue;
				DoChangeLayer();
			}
		}
		#endregion

		#region Public methods
		/// <summary>
		/// A null layer leaves the control untouched.
		/// </summary>
		public void InitializeData(Layer originalLayer, bool caninsert, bool candelete, bool thickIndef,
			bool showExtraInfo, bool canchangeMaterial, decimal thickIncrement)
		{
			if (originalLayer != null)
			{
				m_layerRef = originalLayer.CloneMe();
				m_layerRef = originalLayer;
				m_tableMaterialsCloned = MaterialsFactory.Instance.TableMaterials.Copy();

                // Walks rows backwards so RemoveAt does not shift rows not yet checked.
                for (int i = m_tableMaterialsCloned.Rows.Count - 1; i >= 0; i--)
                {
                    Material mTemp = MaterialsFactory.Instance.GetMaterial(Convert.ToInt32(m_tableMaterialsCloned.Rows[i]["IDMaterial"]));
                    
                    // Si el material no es válido para la zona o para el tráfico, lo borramos
					if (!mTemp.ValidInZone(m_layerRef.Zone) || !mTemp.ValidForTraffic(m_layerRef.Section.TrafficCategory))
                    {
                        m_tableMaterialsCloned.Rows.RemoveAt(i);
                    }
                }

				// The combo is bound before SelectedValue is set, because SelectedValue can only
				// match items once a data source is present.
				InitializeCombo();
				comboMaterials.SelectedValue = m_layerRef.IDMaterial;
				UpdateControls(caninsert, candelete, thickIndef, showExtraInfo, canchangeMaterial, thickIncrement);
			}
		}

		public void UpdateControls(bool caninsert, bool candelete, bool thickIndef,
					bool showExtraInfo, bool canchangeMaterial, decimal thickIncrement)
		{
			// Between BeginInit and EndInit the spinner defers range checks, so the Maximum,
			// Minimum and Value set in UpdateInterface can arrive in any order.
			tboxThick.BeginInit();

			SuspendLayout();
			CanInsert = caninsert;
			CanDelete = candelete;
			ShowExtraInfo = showExtraInfo;
			CanChangeMaterial = canchangeMaterial;
			ThickIsIndef = thickIndef;

			// The snapping handler is subscribed only while the increment is not 1 and thickness
			// is defined. Removing a handler that was never added has no effect.
			if (tboxThick.Increment != thickIncrement)
			{
				if (tboxThick.Increment != 1)
					tboxThick.ValueChanged -= tboxThick_ValueChanged;
				tboxThick.Increment = thickIncrement;
				if (thickIncrement != 1 && !thickIndef)
					tboxThick.ValueChanged += tboxThick_ValueChanged;
			}

			UpdateInterface();
			tboxThick.EndInit();
			this.ResumeLayout();
		}

		/// <summary>
		/// Clears all three icons, then shows one provider chosen by severity: error, then warning,
		/// then information. Its tooltip holds every description, whatever its type. With no
		/// notifications no icon remains.
		/// </summary>
		public void UpdateIcon()
		{
			bool bError = false;
			bool bWarning = false;
			bool bInfo = false;

			this.eProvWarning.Clear();
			this.eProvError.Clear();
			this.eProvInfo.Clear();

			StringBuilder sbNotifications = new StringBuilder();

			ProjectElementBase element = m_layerRef.Section;
			
			// For an asphalt section the notifications are looked up under its container.
			if (m_layerRef.Section is AsphaltSection)
			{
				element = m_layerRef.Section.Container;
			}
			
			List<Notification> notifications = m_layerRef.Section.ErrorList.GetList(null, element, m_layerRef, null);
			for (int i = 0; i < notifications.Count; i++)
			{
				Notification noti = notifications[i];
				if (noti.ErrorType == ErrorType.Error) bError = true;
				if (noti.ErrorType == ErrorType.Warning) bWarning = true;
				if (noti.ErrorType == ErrorType.Information) bInfo = true;
				// Descriptions are separated by line breaks, with none after the last.
				if (i == notifications.Count - 1) sbNotifications.Append(noti.Description);
				else sbNotifications.AppendLine(noti.Description);
			}
			if (bError)
			{
				ActivateErrorProvider(sbNotifications, eProvError);
			}
			else
			{
				if (bWarning)
				{
					ActivateErrorProvider(sbNotifications, eProvWarning);
				}
				else
				{
					if (bInfo) ActivateErrorProvider(sbNotifications, eProvInfo);
				}
			}
		}
		#endregion

		#region Private methods
		private void InitializeCombo()
		{
			comboMaterials.ValueMember = "IDMaterial";
			comboMaterials.DisplayMember = "Name";
			comboMaterials.DataSource = m_tableMaterialsCloned;
		}

		private void UpdateInterface()
		{
			tboxMaterial.Text = comboMaterials.Text;
			if (ShowExtraInfo) ucExtraInfo.UpdateData(m_layerRef.Material, m_layerRef.CBR);
			if (!ThickIsIndef)
			{
				//Thick
				tboxThick.Visible = m_layerRef.Material.HasThickness;
				tboxThickNA.Visible = !m_layerRef.Material.HasThickness;

				if (tboxThick.Visible)
				{
					tboxThick.Maximum = Convert.ToDecimal(m_layerRef.MaxThickness);
					tboxThick.Minimum = Convert.ToDecimal(m_layerRef.MinThickness);
					tboxThick.Value = Convert.ToDecimal(m_layerRef.Thick);

					// Resets the snap reference to the loaded value, so the first arrow step is
					// measured from it.
					m_dThickOldValue = tboxThick.Value;
				}
			}
			//Change Icon
			UpdateIcon();
		}

		private void ActivateErrorProvider(StringBuilder notifications, ErrorProvider errorProvider)
		{
			// Places the icon 22 pixels left of the combo, in the label area.
			errorProvider.SetIconPadding(comboMaterials, 22);
			errorProvider.SetIconAlignment(comboMaterials, ErrorIconAlignment.MiddleLeft);
			errorProvider.SetError(comboMaterials, notifications.ToString());
		}
		#endregion

		#region Controls Events Handlers
		private void comboMateriales_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (Material != null)
			{
				m_layerRef.IDMaterial = Material.ID;
				UpdateInterface();
				DoChangeLayer();
			}
			else
			{
				// A selection that resolves to no material reverts the combo to the layer's
				// current material.
				comboMaterials.SelectedValue = m_layerRef.IDMaterial;
			}
		}

		private void tboxThick_Leave(object sender, EventArgs e)
		{
			tboxThick.BackColor = Color.White;
			// Thickness is committed when focus leaves, not on each spin.
			UpdateThick();
		}

		private void tboxThick_Enter(object sender, EventArgs e)
		{
			tboxThick.BackColor = Color.Yellow;
		}

		private void btAddLayer_Click(object sender, EventArgs e)
		{
			if (AddLayer != null) AddLayer(this, EventArgs.Empty);
		}

		private void btDeleteLayer_Click(object sender, EventArgs e)
		{
			if (DeleteLayer != null) DeleteLayer(this, EventArgs.Empty);
		}

		/// <summary>
		/// CBR is written only after the extra-info control passes validation.
		/// </summary>
		private void ucExtraInfo_Validated(object sender, EventArgs e)
		{
			m_layerRef.CBR = ucExtraInfo.Value;
			DoChangeLayer();
		}

		private void tboxThick_ValueChanged(object sender, EventArgs e)
		{
			// After a single arrow step, the value snaps to a multiple of the increment. With
			// increment 5 and old value 12, up gives 17 and Floor(3.4)*5 = 15, and down gives 7
			// and Ceiling(1.4)*5 = 10. Setting Value re-enters this handler, but the difference
			// from the old value is then not one increment, so it stops.
			if (System.Math.Abs(tboxThick.Value - m_dThickOldValue) == tboxThick.Increment)
			{
				if (tboxThick.Value > m_dThickOldValue) tboxThick.Value = System.Math.Floor(tboxThick.Value / tboxThick.Increment) * tboxThick.Increment;
				else tboxThick.Value = System.Math.Ceiling(tboxThick.Value / tboxThick.Increment) * tboxThick.Increment;
			}
			// Recorded after every change, including the snapped one, so the next step is compared
			// against the value shown.
			m_dThickOldValue = tboxThick.Value;
		}
		#endregion
	}
}
