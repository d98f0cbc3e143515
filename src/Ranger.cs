/*
 * Keeps a list of claims, customer names and item descriptions, reads them from three XML files
 * and writes them back, and shows claims of one type in a ListView; it also defines a
 * gradient-filled panel and a bar chart control. Manager sends most claim queries and edits by
 * index to its CaseFile. Setting Filename also sets the customer and item file names. LoadData and
 * SaveData must use the same element order for claims, since the reader expects each element in a
 * fixed sequence. The chart lays out its bars in RebuildChart, and painting and tooltips both use
 * that layout.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Ranger {
	/// <summary>
	/// Manages all cases, and loading and saving cases
	/// </summary>
	public class Manager {
		/// <summary>
		/// These values are compared with Claim.ClaimType to choose which claims
		/// PopulateWarrantyList and PopulateCreditList show.
		/// </summary>
		private readonly int TYPE_WARRANTY = 1;
		private readonly int TYPE_CREDIT = 2;

		/// <summary>
		/// Static, so every Manager shares one value, and each new Manager sets it to the startup
		/// folder, replacing whatever was set before.
		/// </summary>
		private static string _defaultPath;
		public StringCollection Customers = new StringCollection();
		private bool _filtcred = false;
		private bool _filtWarr = false;

		private string _CustFilename;
		private string _ItemsFilename;
		private string _Filename;

		public CaseFile Cases;
		public Config Configuration;
		public System.Collections.Generic.List<ItemDetails> Items;

		public static string DefaultPath {
			get => _defaultPath;
			set => _defaultPath = value;
		}

		public bool FilterCredit {
			get => _filtcred;
			set => _filtcred = value;
		}

		public bool FilterWarranty {
			get => _filtWarr;
			set => _filtWarr = value;
		}

		public string CustomerFilename => _CustFilename;

		public string ItemsFilename => _ItemsFilename;

		/// <summary>
		/// The customer and item file names are built from this name by adding text to its end. For
		/// example, "data.rang" gives "data.range" for customers and "data.ranger" for items.
		/// </summary>
		public string Filename {
			get => _Filename;
			set {
				_Filename = value;
				_CustFilename = $"{value}e";
				_ItemsFilename = $"{value}er";
			}
		}

		public Manager() {
			Cases = new CaseFile();
			Items = new System.Collections.Generic.List<ItemDetails>();
			Configuration = new Config();
			_defaultPath = Application.StartupPath;
		}

		public bool AddItemToClaim(int index, string name, int quant) => Cases.AddItemToClaim(index, name, quant);

		public bool AddItemToClaim(int index, ItemQuantity iq) => Cases.AddItemToClaim(index, iq.Item, iq.Quantity);

		public bool CloseClaim(int index) => Cases.CompleteClaim(index);

		public void CreateNewClaim(int claimtype, string claimNum, string cust, string notes, string item, int quant) {
			Cases.Add(claimtype, claimNum, cust, notes, item, quant);
		}

		public bool DeleteClaim(int index) => Cases.DeleteClaim(index);

		public string GetClaimNumber(int index) => Cases.GetClaimNumber(index);

		public int GetClaimType(int index) => Cases.GetClaimType(index);

		public string GetCustomerName(int index) => Cases.GetCustomer(index);

		public DateTime GetDateClosed(int index) => Cases.GetDateClosed(index);

		public DateTime GetDateCreated(int index) => Cases.GetDateCreated(index);

		public DateTime GetDateModified(int index) => Cases.GetDateModified(index);

		/// <summary>
		/// Searches Items in order and returns the description of the first entry whose short name
		/// matches exactly. If nothing matches, it returns a fixed message rather than null.
		/// </summary>
		public string GetItemDescription(string name) {
			foreach (var i in Items)
				if (i.Item == name)
					return i.Description;

			return "Can't find description";
		}

		public ItemQuantity GetItemNumber(int index, int itemnum) => Cases.GetItemQuantity(index, itemnum);

		public int GetIndexFromClaimNumber(string str) => Cases.GetIndex(str);

		public string GetNotes(int index) => Cases.GetNotes(index);

		public int GetTotalNumberOfItemsInClaim(int index) => Cases.GetTotalItems(index);

		public bool IsCaseOpen(int index) => !Cases.IsClaimClosed(index);

		public string ListAllClaims() {
			return Cases.DumpClaims();
		}

		/// <summary>
		/// Reads the claims file, then the customer file, then the items file, each inside its own
		/// try block. A failure in one file does not stop the next file from being read, except
		/// where noted below.
		/// </summary>
		public void LoadData() {
			// Only an empty string returns here. A null Filename goes on to XmlReader.Create,
			// which throws an ArgumentNullException that the first catch below handles.
			if (Filename == "")
				return;

			XmlReader reader = null;

			// The progress form is disposed when this block ends, including on the early return
			// after the missing-directory message. Marquee style animates without a count, and no
			// step is made during the load.
			using (var pr = new Progress()) {
				pr.pb_Progress.Minimum = 0;
				pr.pb_Progress.Maximum = 100;
				pr.pb_Progress.Style = ProgressBarStyle.Marquee;
				pr.pb_Progress.Step = 1;
				pr.Text = "Loading Data...";
				pr.Show();

				// Claims added before a malformed or out-of-order element are kept, because
				// Cases.Add has already run for each of them.
				try {
					reader = XmlReader.Create(Filename);

					reader.ReadStartElement("ranger");

					while (reader.Read()) {
						reader.ReadStartElement("claims");

						reader.ReadStartElement("claimnum");
						string caseNum = reader.ReadString();
						reader.ReadEndElement();

						reader.ReadStartElement("company");
						string company = reader.ReadString();
						reader.ReadEndElement();

						reader.ReadStartElement("datecreated");
						DateTime dateCreated, dateModified, dateClosed;
						// The dates are parsed in the current culture's format. This matches the
						// DateTime.ToString() calls that SaveData uses to write them.
						dateCreated = DateTime.Parse(reader.ReadString());
						reader.ReadEndElement();

						reader.ReadStartElement("datemodified");
						dateModified = DateTime.Parse(reader.ReadString());
						reader.ReadEndElement();

						reader.ReadStartElement("dateclosed");
						dateClosed = DateTime.Parse(reader.ReadString());
						reader.ReadEndElement();

						// ReadElementString also reads empty notes, which are written as <notes />.
						string notes = reader.ReadElementString("notes");

						reader.ReadStartElement("caseclosed");
						bool caseClosed;
						// Only the exact lowercase text "true" marks a claim as closed; "True" or
						// any other text leaves it open. SaveData writes exactly "true" or
						// "false".
						string closeStatus = reader.ReadString();
						if (closeStatus == "true")
							caseClosed = true;
						else
							caseClosed = false;
						reader.ReadEndElement();

						reader.ReadStartElement("claimtype");
						int caseType = reader.ReadContentAsInt();
						reader.ReadEndElement();

						// The closed state is applied after Add, and the stored dates after it,
						// because CompleteClaim stamps the current time as the completion date.
						int index = Cases.Add(caseType, caseNum, company, notes);
						if (caseClosed)
							Cases.CompleteClaim(index);

						Cases.SetDateCompleted(index, dateClosed);
						Cases.SetDateCreated(index, dateCreated);
						Cases.SetDateModified(index, dateModified);

						reader.ReadStartElement("itemlist");
						// IsStartElement stops at the first node that is not an itemname element,
						// such as the itemlist end tag. An empty list therefore adds no items.
						while (reader.IsStartElement("itemname")) {
							ItemQuantity item = new ItemQuantity();
							reader.ReadStartElement("itemname");
							item.Item = reader.ReadString();
							reader.ReadEndElement();
							reader.ReadStartElement("itemquantity");
							item.Quantity = reader.ReadContentAsInt();
							reader.ReadEndElement();
							Cases.AddItemToClaim(index, item);
						}
						reader.ReadEndElement();

						reader.ReadEndElement();
						if (reader.EOF) break;
					}

					reader.ReadEndElement();

					reader.Close();
				} catch (XmlException) {
				} catch (FileNotFoundException) { } catch (ArgumentNullException) { } catch (DirectoryNotFoundException) {
					MessageBox.Show("The Ranger Datafile is not where Ranger is expecting it.\nPlease go to the Options and reset the Default Datafile", "Can't find datafile");
					return;
				} finally {
					// A load ends in an XmlException, so the reader is closed here.
					reader?.Close();
				}

				// Load the customer file
				XmlReader cReader = null;
				// Only XmlException and FileNotFoundException are caught here, so any other error,
				// such as a missing directory, leaves LoadData. Each name read is added to
				// Customers without clearing the list first.
				try {
					cReader = XmlReader.Create(CustomerFilename);

					cReader.ReadStartElement("ranger");
					cReader.ReadStartElement("customers");

					while (cReader.Read()) {
						cReader.ReadStartElement("customername");
						string name = cReader.ReadString();
						cReader.ReadEndElement();
						Customers.Add(name);
					}
					cReader.Close();
				} catch (XmlException) {
				} catch (FileNotFoundException) {
				} finally {
					cReader?.Close();
				}

				// load the items
				XmlReader iReader = null;
				// Item entries are read in pairs, a short name followed by a long description, in
				// the same order SaveData writes them.
				try {
					iReader = XmlReader.Create(ItemsFilename);

					iReader.ReadStartElement("ranger");
					iReader.ReadStartElement("items");
					while (iReader.Read()) {
						var i = new ItemDetails();
						iReader.ReadStartElement("itemshort");
						i.Item = iReader.ReadString();
						iReader.ReadEndElement();
						iReader.ReadStartElement("itemlong");
						i.Description = iReader.ReadString();
						iReader.ReadEndElement();

						// An entry is kept only if it has both a name and a description and its
						// name is not a lone newline.
						if (!string.IsNullOrEmpty(i.Item) && !string.IsNullOrEmpty(i.Description) && i.Item != "\n")
							Items.Add(i);
					}
					iReader.ReadEndElement();
					iReader.Close();
				} catch (XmlException) {
				} catch (FileNotFoundException) {
				} finally {
					iReader?.Close();
				}
			}

		}

		public bool OpenClaim(int index) => Cases.OpenClaim(index);

		/// <summary>
		/// Each row holds the claim number, the customer, the short creation date and "Open" or
		/// "Closed". When FilterCredit is set, only open credit claims are listed.
		/// </summary>
		public void PopulateCreditList(ListView lv) {
			lv.Items.Clear();

			using (var pr = new Progress()) {
				pr.pb_Progress.Minimum = 0;
				pr.pb_Progress.Maximum = Cases.Count;
				pr.pb_Progress.Step = 1;
				pr.Text = "Displaying all Credits...";
				pr.Show();

				foreach (Claim i in Cases) {
					if (i.ClaimType == TYPE_CREDIT) {
						if (FilterCredit) {
							if (i.IsOpen) {
								var lvi = new ListViewItem(i.ClaimNumber);
								lvi.SubItems.Add(i.Customer);
								lvi.SubItems.Add(i.DateCreated.ToShortDateString());
								lvi.SubItems.Add("Open");
								lv.Items.Add(lvi);
							}
						} else {
							ListViewItem lvi = new ListViewItem(i.ClaimNumber);
							lvi.SubItems.Add(i.Customer);
							lvi.SubItems.Add(i.DateCreated.ToShortDateString());
							if (i.IsOpen)
								lvi.SubItems.Add("Open");
							else
								lvi.SubItems.Add("Closed");
							lv.Items.Add(lvi);
						}
					}
					// The bar steps once for every claim of any type, so it reaches Maximum even
					// when only some claims are shown.
					pr.pb_Progress.PerformStep();
				}
			}

			lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		}

		/// <summary>
		/// The same layout and filtering as PopulateCreditList, applied to warranty claims and
		/// FilterWarranty.
		/// </summary>
		public void PopulateWarrantyList(ListView lv) {
			lv.Items.Clear();

			using (var pr = new Progress()) {
				pr.pb_Progress.Minimum = 0;
				pr.pb_Progress.Maximum = Cases.Count;
				pr.pb_Progress.Step = 1;
				pr.Text = "Displaying all Warranties...";
				pr.Show();

				foreach (Claim i in Cases) {
					if (i.ClaimType == TYPE_WARRANTY) {
						if (FilterWarranty) {
							if (i.IsOpen) {
								var lvi = new ListViewItem(i.ClaimNumber);
								lvi.SubItems.Add(i.Customer);
								lvi.SubItems.Add(i.DateCreated.ToShortDateString());
								lvi.SubItems.Add("Open");
								lv.Items.Add(lvi);
							}
						} else {
							ListViewItem lvi = new ListViewItem(i.ClaimNumber);
							lvi.SubItems.Add(i.Customer);
							lvi.SubItems.Add(i.DateCreated.ToShortDateString());
							if (i.IsOpen)
								lvi.SubItems.Add("Open");
							else
								lvi.SubItems.Add("Closed");
							lv.Items.Add(lvi);
						}
					}
					pr.pb_Progress.PerformStep();
				}
			}

			lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
		}

		/// <summary>
		/// Writes all three files only when Cases reports a change; otherwise nothing is written
		/// and the method returns false. It returns false as well when the claims file cannot be
		/// opened or the user declines to choose a file.
		/// </summary>
		public bool SaveData() {
			if (Cases.HasChanged) {
				using (var pr = new Progress()) {
					pr.pb_Progress.Minimum = 0;
					// One step is made for each claim, each customer and each item written.
					// Skipped items make no step, so the bar can stop short of Maximum.
					pr.pb_Progress.Maximum = Cases.Count + Customers.Count + Items.Count;
					pr.pb_Progress.Step = 1;
					pr.Text = "Saving Ranger Data...";
					pr.Show();
					XmlTextWriter writer = null;

					while (true) {
						try {
							// An empty or null Filename raises ArgumentException, since
							// ArgumentNullException derives from it. A missing directory raises
							// DirectoryNotFoundException, which is an IOException and so returns
							// false.
							writer = new XmlTextWriter(Filename, null);
							break;
						} catch (IOException) {
							// The file can't be written, for example while another program holds it.
							return false;
						} catch (ArgumentException) {
							if (Cases.HasChanged == true) {
								DialogResult result = MessageBox.Show("Do you want to save the current Database?", "Save Database",
									MessageBoxButtons.YesNo, MessageBoxIcon.Question);
								// Just have one choice, either they want to save or they don't
								if (result == DialogResult.Yes) {
									SaveFileDialog sfd = new SaveFileDialog();
									sfd.FileName = Filename;
									sfd.Filter = "Ranger Data Files(*.rang)|*.rang";
									sfd.OverwritePrompt = true;
									// Use DialogResult values so that its constistant across languages (unlike CANCEL)
									if (sfd.ShowDialog() != DialogResult.OK) {
										return false;
									} else {
										// Setting Filename also renames the customer and item
										// files. The loop then tries again with the new name.
										this.Filename = sfd.FileName;
									}
								} else
									return false;
							} else
								return false;

							continue;
						}
					}

					writer.Formatting = Formatting.Indented;
					writer.Indentation = 4;

					writer.WriteStartDocument();

					writer.WriteStartElement("ranger");

					// The elements must be written in exactly the order LoadData reads them,
					// because LoadData expects each by name in sequence.
					foreach (Claim i in Cases) {
						writer.WriteStartElement("claims");

						writer.WriteStartElement("claimnum");
						writer.WriteString(i.ClaimNumber);
						writer.WriteEndElement();

						writer.WriteStartElement("company");
						writer.WriteString(i.Customer);
						writer.WriteEndElement();

						writer.WriteStartElement("datecreated");
						writer.WriteString(i.DateCreated.ToString());
						writer.WriteEndElement();

						writer.WriteStartElement("datemodified");
						writer.WriteString(i.DateModified.ToString());
						writer.WriteEndElement();

						writer.WriteStartElement("dateclosed");
						writer.WriteString(i.DateCompleted.ToString());
						writer.WriteEndElement();

						writer.WriteStartElement("notes");
						writer.WriteString(i.Notes);
						writer.WriteEndElement();

						writer.WriteStartElement("caseclosed");
						// A closed claim is written as "true" and an open one as "false", the
						// lowercase forms LoadData compares against.
						if (i.IsOpen)
							writer.WriteString("false");
						else
							writer.WriteString("true");
						writer.WriteEndElement();

						writer.WriteStartElement("claimtype");
						writer.WriteString(i.ClaimType.ToString());
						writer.WriteEndElement();

						writer.WriteStartElement("itemlist");

						// Each item is written as an itemname element followed by an itemquantity
						// element. The load loop relies on this pairing.
						foreach (ItemQuantity j in i) {
							writer.WriteStartElement("itemname");
							writer.WriteString(j.Item);
							writer.WriteEndElement();

							writer.WriteStartElement("itemquantity");
							writer.WriteString(j.Quantity.ToString());
							writer.WriteEndElement();
						}

						// The item list is closed in full, since LoadData cannot read <itemlist />.
						writer.WriteFullEndElement();
						writer.WriteEndElement();
						pr.pb_Progress.PerformStep();
					}

					writer.WriteEndElement();
					writer.Close();

					{
						// The customer and item files are rewritten on every successful save, but
						// only when the claims have changed. Errors while writing them are not
						// caught here.
						XmlTextWriter cWrite = new XmlTextWriter(CustomerFilename, null);

						cWrite.Formatting = Formatting.Indented;
						cWrite.Indentation = 4;

						cWrite.WriteStartDocument();

						cWrite.WriteStartElement("ranger");
						cWrite.WriteStartElement("customers");

						for (int i = 0; i < Customers.Count; i++) {
							cWrite.WriteStartElement("customername");
							cWrite.WriteString(Customers[i]);
							cWrite.WriteEndElement();
							pr.pb_Progress.PerformStep();
						}

						cWrite.WriteEndElement();
						cWrite.WriteEndElement();
						cWrite.Close();
					}
					{
						XmlTextWriter iWriter = new XmlTextWriter(ItemsFilename, null);

						iWriter.Formatting = Formatting.Indented;
						iWriter.Indentation = 4;

						iWriter.WriteStartDocument();

						iWriter.WriteStartElement("ranger");
						iWriter.WriteStartElement("items");

						for (int i = 0; i < Items.Count; i++) {
							ItemDetails id = Items[i];
							// An item whose short name contains a newline followed by a space is
							// neither written nor counted on the progress bar.
							if (id.Item.Contains("\n ")) {
								continue;    // don't save
							}

							iWriter.WriteStartElement("itemshort");
							iWriter.WriteString(id.Item);
							iWriter.WriteEndElement();
							iWriter.WriteStartElement("itemlong");
							iWriter.WriteString(id.Description);
							iWriter.WriteEndElement();
							pr.pb_Progress.PerformStep();
						}

						iWriter.WriteEndElement();
						iWriter.WriteEndElement();
						iWriter.Close();
					}
				}

				return true;
			}

			return false;
		}

		public void SetClaimType(int index, int type) => Cases.SetClaimType(index, type);

		public void SetDateClosed(int index, DateTime date) => Cases.SetDateCompleted(index, date);
		public void SetDateCreated(int index, DateTime date) => Cases.SetDateCreated(index, date);
		public void SetDateModified(int index, DateTime date) => Cases.SetDateModified(index, date);

	}

	/// <summary>
	/// A panel whose background is a linear gradient from ColorA to ColorB
	/// </summary>
	public class GradientPanel : Panel {
		private System.Drawing.Color _colorA = System.Drawing.Color.White;
		private System.Drawing.Color _colorB = System.Drawing.Color.Black;
		private LinearGradientMode _fillStyle = LinearGradientMode.Vertical;

		public GradientPanel() {
			// The gradient depends on the panel's size, so ResizeRedraw repaints the whole panel
			// on every resize.
			ResizeRedraw = true;
		}

		public System.Drawing.Color ColorA {
			get => _colorA;
			set { _colorA = value; Invalidate(); }
		}

		public System.Drawing.Color ColorB {
			get => _colorB;
			set { _colorB = value; Invalidate(); }
		}

		public LinearGradientMode GradientFillStyle {
			get => _fillStyle;
			set { _fillStyle = value; Invalidate(); }
		}

		protected override void OnPaintBackground(PaintEventArgs e) {
			// LinearGradientBrush throws on a rectangle of zero width or height, as happens when
			// the panel is minimised or collapsed. The base method is not called, so BackColor is
			// never painted under the gradient.
			if (ClientRectangle.Width == 0 || ClientRectangle.Height == 0)
				return;
			using (var brush = new LinearGradientBrush(ClientRectangle, ColorA, ColorB, GradientFillStyle))
				e.Graphics.FillRectangle(brush, ClientRectangle);
		}
	}

	/// <summary>
	/// One bar of a SimpleChart: its label, its value and the text shown when the mouse rests on it
	/// </summary>
	public class BarItem {
		public string Text;
		public double Value;
		public string ToolTip;

		public BarItem(string text, double value, string toolTip) {
			Text = text;
			Value = value;
			ToolTip = toolTip;
		}
	}

	/// <summary>
	/// Edits a BarItemCollection in the forms designer. The item type, BarItem, is taken from the
	/// collection's indexer.
	/// </summary>
	public class BarItemCollectionEditor : CollectionEditor {
		public BarItemCollectionEditor(Type type) : base(type) {
		}
	}

	/// <summary>
	/// Draws its Bars side by side, each as high as its value against the largest, with its label
	/// below it
	/// </summary>
	public class SimpleChart : Control {
		private readonly BarItemCollection _bars = new BarItemCollection();
		private readonly ToolTip _tip = new ToolTip();
		private System.Drawing.Rectangle[] _slots = new System.Drawing.Rectangle[0];
		private System.Drawing.Rectangle[] _rects = new System.Drawing.Rectangle[0];
		private int _hover = -1;

		public SimpleChart() {
			// AllPaintingInWmPaint with UserPaint leaves all drawing, background included, to
			// OnPaint, which clears to BackColor itself. Double buffering avoids flicker while the
			// control repaints.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
		}

		/// <summary>
		/// Content visibility makes the designer save the bars inside the collection, not the
		/// property itself. Changing Bars does not lay the chart out again, so RebuildChart must be
		/// called afterwards.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BarItemCollection Bars => _bars;

		/// <summary>
		/// Lays the bars out again and repaints
		/// </summary>
		public void RebuildChart() {
			// With no bars the loop does not run, so count is never used as a divisor. If every
			// value is zero or less, max stays 0 and every bar has height 0.
			int count = Bars.Count;
			_slots = new System.Drawing.Rectangle[count];
			_rects = new System.Drawing.Rectangle[count];
			double max = 0;
			foreach (BarItem bar in Bars)
				max = Math.Max(max, bar.Value);
			// The labels take three lines below the bars.
			int labelHeight = Font.Height * 3;
			int top = Font.Height;
			// Example: with Font.Height 15 and a height of 200, labels take 45 pixels, top is 15
			// and chartHeight is 140. A control shorter than the labels gives 0 rather than a
			// negative height.
			int chartHeight = Math.Max(0, ClientSize.Height - labelHeight - top);
			for (int i = 0; i < count; i++) {
				// Multiplying before dividing spreads the remainder across the slots. For example,
				// a width of 100 with 3 bars gives lefts 0, 33 and 66 and widths 33, 33 and 34, so
				// the slots fill the width exactly.
				int left = ClientSize.Width * i / count;
				int width = ClientSize.Width * (i + 1) / count - left;
				// Example: with chartHeight 140 and values 2, 5 and 10, max is 10, so the heights
				// are 28, 70 and 140.
				int height = max > 0 ? (int)(chartHeight * Bars[i].Value / max) : 0;
				_slots[i] = new System.Drawing.Rectangle(left, 0, width, ClientSize.Height);
				// Each bar takes the middle two thirds of its slot, and every bar ends at top +
				// chartHeight. In the example, the bar of height 28 runs from 127 to 155.
				_rects[i] = new System.Drawing.Rectangle(left + width / 6, top + chartHeight - height, width * 2 / 3, height);
			}
			// The slots have changed, so the hover index is reset. This makes the next mouse move
			// compare against -1 and set the tooltip afresh.
			_hover = -1;
			Invalidate();
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			RebuildChart();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.Clear(BackColor);
			// The labels are drawn in white on a dark background and in black on a light one.
			System.Drawing.Color ink = BackColor.GetBrightness() < 0.5f ? System.Drawing.Color.White : System.Drawing.Color.Black;
			using (var text = new System.Drawing.SolidBrush(ink))
			using (var format = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center }) {
				for (int i = 0; i < _rects.Length && i < Bars.Count; i++) {
					e.Graphics.FillRectangle(System.Drawing.Brushes.Orange, _rects[i]);
					// The label starts 2 pixels below the bar, spans the full slot width and is
					// three font lines tall, the same space RebuildChart reserves. Because all
					// bars share one bottom edge, the labels line up.
					var label = new System.Drawing.RectangleF(_slots[i].Left, _rects[i].Bottom + 2, _slots[i].Width, Font.Height * 3);
					e.Graphics.DrawString(Bars[i].Text, Font, text, label, format);
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			// FindIndex returns -1 when the pointer is over no slot. Slots are full-height, so the
			// pointer counts as over a bar even above or below it.
			int hover = Array.FindIndex(_slots, r => r.Contains(e.Location));
			if (hover != _hover) {
				_hover = hover;
				// The tooltip is set only when the pointer moves into a different slot. When it is
				// outside every slot, or the index is past the end of Bars, null is passed.
				_tip.SetToolTip(this, hover >= 0 && hover < Bars.Count ? Bars[hover].ToolTip : null);
			}
		}
	}

	/// <summary>
	/// Provides a collection to hold all BarItem objects
	/// </summary>
	[Editor(typeof(BarItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class BarItemCollection : CollectionBase {
		public void Add(BarItem item) {
			List.Add(item);
		}

		/// <summary>
		/// Example: with 3 bars, only the indices 0 to 2 are accepted, and 3 or -1 throws.
		/// </summary>
		public void Remove(int index) {
			// Check to see if there is an item at the specified index 
			if (index > Count - 1 || index < 0) {
				// If they dont specify a valid index then raise an exception 
				throw new IndexOutOfRangeException();
			}
			else {
				// Remove the item at the specified index 
				List.RemoveAt(index);
			}
		}

		public BarItem this[int i] {
			// The cast succeeds because Add and this setter accept only BarItem values.
			get { return (BarItem)List[i]; }
			set { List[i] = value; }
		}
	}

}
