using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using DrateFen.POS.POSReports;

namespace DrateFen.POS.POSReports
{
	[global::System.Serializable]
	[global::System.ComponentModel.DesignerCategory("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Xml.Serialization.XmlSchemaProvider("GetTypedDataSetSchema")]
	[global::System.Xml.Serialization.XmlRoot("Report")]
	[global::System.ComponentModel.Design.HelpKeyword("vs.data.DataSet")]
	[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	public class Report : global::System.Data.DataSet
	{
		public delegate void POS_BillReportRowChangeEventHandler(object sender, global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEvent e);

		public delegate void POS_GetBillRowChangeEventHandler(object sender, global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEvent e);

		private class RX_PharmacyDataTable
		{
			public RX_PharmacyDataTable()
			{
			}
		}

		[global::System.Serializable]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		[global::System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
		public class POS_GetBillDataTable : global::System.Data.TypedTableBase<global::DrateFen.POS.POSReports.Report.POS_GetBillRow>
		{
			private global::System.Data.DataColumn columnPosId;

			private global::System.Data.DataColumn columnDescription;

			private global::System.Data.DataColumn columnQty;

			private global::System.Data.DataColumn columnUnitPrice;

			private global::System.Data.DataColumn columnDiscount;

			private global::System.Data.DataColumn columnTax;

			private global::System.Data.DataColumn columnTotalAmount;

			private global::System.Data.DataColumn columnCreatedDate;

			private global::System.Data.DataColumn columnUserID;

			private global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler getBillRowChanging;

			private global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler getBillRowChanged;

			private global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler getBillRowDeleting;

			private global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler getBillRowDeleted;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn PosIdColumn => this.columnPosId;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn DescriptionColumn => this.columnDescription;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn QtyColumn => this.columnQty;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn UnitPriceColumn => this.columnUnitPrice;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn DiscountColumn => this.columnDiscount;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn TaxColumn => this.columnTax;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn TotalAmountColumn => this.columnTotalAmount;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn CreatedDateColumn => this.columnCreatedDate;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn UserIDColumn => this.columnUserID;

			[global::System.Diagnostics.DebuggerNonUserCode]
			[global::System.ComponentModel.Browsable(false)]
			public int Count => base.Rows.Count;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_GetBillRow this[int index] => (global::DrateFen.POS.POSReports.Report.POS_GetBillRow)base.Rows[index];

			public event global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler POS_GetBillRowChanging
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.getBillRowChanging = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Combine(this.getBillRowChanging, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.getBillRowChanging = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Remove(this.getBillRowChanging, value);
				}
			}

			public event global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler POS_GetBillRowChanged
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.getBillRowChanged = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Combine(this.getBillRowChanged, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.getBillRowChanged = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Remove(this.getBillRowChanged, value);
				}
			}

			public event global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler POS_GetBillRowDeleting
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.getBillRowDeleting = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Combine(this.getBillRowDeleting, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.getBillRowDeleting = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Remove(this.getBillRowDeleting, value);
				}
			}

			public event global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler POS_GetBillRowDeleted
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.getBillRowDeleted = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Combine(this.getBillRowDeleted, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.getBillRowDeleted = (global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEventHandler)global::System.Delegate.Remove(this.getBillRowDeleted, value);
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public POS_GetBillDataTable()
			{
				base.TableName = "POS_GetBill";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			internal POS_GetBillDataTable(global::System.Data.DataTable table)
			{
				base.TableName = table.TableName;
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					base.CaseSensitive = table.CaseSensitive;
				}
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					base.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					base.Namespace = table.Namespace;
				}
				base.Prefix = table.Prefix;
				base.MinimumCapacity = table.MinimumCapacity;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected POS_GetBillDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void AddPOS_GetBillRow(global::DrateFen.POS.POSReports.Report.POS_GetBillRow row)
			{
				base.Rows.Add(row);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_GetBillRow AddPOS_GetBillRow(long PosId, string Description, int Qty, decimal UnitPrice, decimal Discount, decimal Tax, decimal TotalAmount, global::System.DateTime CreatedDate, string UserID)
			{
				global::DrateFen.POS.POSReports.Report.POS_GetBillRow pOS_GetBillRow = (global::DrateFen.POS.POSReports.Report.POS_GetBillRow)base.NewRow();
				object[] itemArray = new object[9] { PosId, Description, Qty, UnitPrice, Discount, Tax, TotalAmount, CreatedDate, UserID };
				pOS_GetBillRow.ItemArray = itemArray;
				base.Rows.Add(pOS_GetBillRow);
				return pOS_GetBillRow;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public override global::System.Data.DataTable Clone()
			{
				global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable pOS_GetBillDataTable = (global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable)base.Clone();
				pOS_GetBillDataTable.InitVars();
				return pOS_GetBillDataTable;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override global::System.Data.DataTable CreateInstance()
			{
				return new global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			internal void InitVars()
			{
				this.columnPosId = base.Columns["PosId"];
				this.columnDescription = base.Columns["Description"];
				this.columnQty = base.Columns["Qty"];
				this.columnUnitPrice = base.Columns["UnitPrice"];
				this.columnDiscount = base.Columns["Discount"];
				this.columnTax = base.Columns["Tax"];
				this.columnTotalAmount = base.Columns["TotalAmount"];
				this.columnCreatedDate = base.Columns["CreatedDate"];
				this.columnUserID = base.Columns["UserID"];
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			private void InitClass()
			{
				this.columnPosId = new global::System.Data.DataColumn("PosId", typeof(long), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPosId);
				this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDescription);
				this.columnQty = new global::System.Data.DataColumn("Qty", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnQty);
				this.columnUnitPrice = new global::System.Data.DataColumn("UnitPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnUnitPrice);
				this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDiscount);
				this.columnTax = new global::System.Data.DataColumn("Tax", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnTax);
				this.columnTotalAmount = new global::System.Data.DataColumn("TotalAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnTotalAmount);
				this.columnCreatedDate = new global::System.Data.DataColumn("CreatedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnCreatedDate);
				this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnUserID);
				this.columnDescription.MaxLength = int.MaxValue;
				this.columnUserID.AllowDBNull = false;
				this.columnUserID.MaxLength = 50;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_GetBillRow NewPOS_GetBillRow()
			{
				return (global::DrateFen.POS.POSReports.Report.POS_GetBillRow)base.NewRow();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new global::DrateFen.POS.POSReports.Report.POS_GetBillRow(builder);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override global::System.Type GetRowType()
			{
				return typeof(global::DrateFen.POS.POSReports.Report.POS_GetBillRow);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.getBillRowChanged != null)
				{
					this.getBillRowChanged(this, new global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_GetBillRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.getBillRowChanging != null)
				{
					this.getBillRowChanging(this, new global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_GetBillRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.getBillRowDeleted != null)
				{
					this.getBillRowDeleted(this, new global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_GetBillRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.getBillRowDeleting != null)
				{
					this.getBillRowDeleting(this, new global::DrateFen.POS.POSReports.Report.POS_GetBillRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_GetBillRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void RemovePOS_GetBillRow(global::DrateFen.POS.POSReports.Report.POS_GetBillRow row)
			{
				base.Rows.Remove(row);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs)
			{
				global::System.Xml.Schema.XmlSchemaComplexType xmlSchemaComplexType = new global::System.Xml.Schema.XmlSchemaComplexType();
				global::System.Xml.Schema.XmlSchemaSequence xmlSchemaSequence = new global::System.Xml.Schema.XmlSchemaSequence();
				global::DrateFen.POS.POSReports.Report report = new global::DrateFen.POS.POSReports.Report();
				global::System.Xml.Schema.XmlSchemaAny xmlSchemaAny = new global::System.Xml.Schema.XmlSchemaAny();
				xmlSchemaAny.Namespace = "http://www.w3.org/2001/XMLSchema";
				xmlSchemaAny.MinOccurs = 0m;
				xmlSchemaAny.MaxOccurs = decimal.MaxValue;
				xmlSchemaAny.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				xmlSchemaSequence.Items.Add(xmlSchemaAny);
				global::System.Xml.Schema.XmlSchemaAny xmlSchemaAny2 = new global::System.Xml.Schema.XmlSchemaAny();
				xmlSchemaAny2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
				xmlSchemaAny2.MinOccurs = 1m;
				xmlSchemaAny2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				xmlSchemaSequence.Items.Add(xmlSchemaAny2);
				global::System.Xml.Schema.XmlSchemaAttribute xmlSchemaAttribute = new global::System.Xml.Schema.XmlSchemaAttribute();
				xmlSchemaAttribute.Name = "namespace";
				xmlSchemaAttribute.FixedValue = report.Namespace;
				xmlSchemaComplexType.Attributes.Add(xmlSchemaAttribute);
				global::System.Xml.Schema.XmlSchemaAttribute xmlSchemaAttribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
				xmlSchemaAttribute2.Name = "tableTypeName";
				xmlSchemaAttribute2.FixedValue = "POS_GetBillDataTable";
				xmlSchemaComplexType.Attributes.Add(xmlSchemaAttribute2);
				xmlSchemaComplexType.Particle = xmlSchemaSequence;
				global::System.Xml.Schema.XmlSchema schemaSerializable = report.GetSchemaSerializable();
				if (xs.Contains(schemaSerializable.TargetNamespace))
				{
					global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream();
					global::System.IO.MemoryStream memoryStream2 = new global::System.IO.MemoryStream();
					try
					{
						global::System.Xml.Schema.XmlSchema xmlSchema = null;
						schemaSerializable.Write(memoryStream);
						global::System.Collections.IEnumerator enumerator = xs.Schemas(schemaSerializable.TargetNamespace).GetEnumerator();
						while (enumerator.MoveNext())
						{
							xmlSchema = (global::System.Xml.Schema.XmlSchema)enumerator.Current;
							memoryStream2.SetLength(0L);
							xmlSchema.Write(memoryStream2);
							if (memoryStream.Length == memoryStream2.Length)
							{
								memoryStream.Position = 0L;
								memoryStream2.Position = 0L;
								while (memoryStream.Position != memoryStream.Length && memoryStream.ReadByte() == memoryStream2.ReadByte())
								{
								}
								if (memoryStream.Position == memoryStream.Length)
								{
									return xmlSchemaComplexType;
								}
							}
						}
					}
					finally
					{
						if (memoryStream != null)
						{
							memoryStream.Close();
						}
						if (memoryStream2 != null)
						{
							memoryStream2.Close();
						}
					}
				}
				xs.Add(schemaSerializable);
				return xmlSchemaComplexType;
			}
		}

		[global::System.Serializable]
		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		[global::System.Xml.Serialization.XmlSchemaProvider("GetTypedTableSchema")]
		public class POS_BillReportDataTable : global::System.Data.TypedTableBase<global::DrateFen.POS.POSReports.Report.POS_BillReportRow>
		{
			private global::System.Data.DataColumn columnPosId;

			private global::System.Data.DataColumn columnDescription;

			private global::System.Data.DataColumn columnQty;

			private global::System.Data.DataColumn columnUnitPrice;

			private global::System.Data.DataColumn columnDiscount;

			private global::System.Data.DataColumn columnTax;

			private global::System.Data.DataColumn columnTotalAmount;

			private global::System.Data.DataColumn columnCreatedDate;

			private global::System.Data.DataColumn columnUserID;

			private global::System.Data.DataColumn columnName;

			private global::System.Data.DataColumn columnAddress;

			private global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler billReportRowChanging;

			private global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler billReportRowChanged;

			private global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler billReportRowDeleting;

			private global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler billReportRowDeleted;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn PosIdColumn => this.columnPosId;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn DescriptionColumn => this.columnDescription;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn QtyColumn => this.columnQty;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn UnitPriceColumn => this.columnUnitPrice;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn DiscountColumn => this.columnDiscount;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn TaxColumn => this.columnTax;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn TotalAmountColumn => this.columnTotalAmount;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn CreatedDateColumn => this.columnCreatedDate;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn UserIDColumn => this.columnUserID;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn NameColumn => this.columnName;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataColumn AddressColumn => this.columnAddress;

			[global::System.Diagnostics.DebuggerNonUserCode]
			[global::System.ComponentModel.Browsable(false)]
			public int Count => base.Rows.Count;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_BillReportRow this[int index] => (global::DrateFen.POS.POSReports.Report.POS_BillReportRow)base.Rows[index];

			public event global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler POS_BillReportRowChanging
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.billReportRowChanging = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Combine(this.billReportRowChanging, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.billReportRowChanging = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Remove(this.billReportRowChanging, value);
				}
			}

			public event global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler POS_BillReportRowChanged
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.billReportRowChanged = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Combine(this.billReportRowChanged, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.billReportRowChanged = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Remove(this.billReportRowChanged, value);
				}
			}

			public event global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler POS_BillReportRowDeleting
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.billReportRowDeleting = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Combine(this.billReportRowDeleting, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.billReportRowDeleting = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Remove(this.billReportRowDeleting, value);
				}
			}

			public event global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler POS_BillReportRowDeleted
			{
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add
				{
					this.billReportRowDeleted = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Combine(this.billReportRowDeleted, value);
				}
				[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove
				{
					this.billReportRowDeleted = (global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEventHandler)global::System.Delegate.Remove(this.billReportRowDeleted, value);
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public POS_BillReportDataTable()
			{
				base.TableName = "POS_BillReport";
				this.BeginInit();
				this.InitClass();
				this.EndInit();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			internal POS_BillReportDataTable(global::System.Data.DataTable table)
			{
				base.TableName = table.TableName;
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					base.CaseSensitive = table.CaseSensitive;
				}
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					base.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					base.Namespace = table.Namespace;
				}
				base.Prefix = table.Prefix;
				base.MinimumCapacity = table.MinimumCapacity;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected POS_BillReportDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
				: base(info, context)
			{
				this.InitVars();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void AddPOS_BillReportRow(global::DrateFen.POS.POSReports.Report.POS_BillReportRow row)
			{
				base.Rows.Add(row);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_BillReportRow AddPOS_BillReportRow(long PosId, string Description, int Qty, decimal UnitPrice, decimal Discount, decimal Tax, decimal TotalAmount, global::System.DateTime CreatedDate, string UserID, string Name, string Address)
			{
				global::DrateFen.POS.POSReports.Report.POS_BillReportRow pOS_BillReportRow = (global::DrateFen.POS.POSReports.Report.POS_BillReportRow)base.NewRow();
				object[] itemArray = new object[11]
				{
					PosId, Description, Qty, UnitPrice, Discount, Tax, TotalAmount, CreatedDate, UserID, Name,
					Address
				};
				pOS_BillReportRow.ItemArray = itemArray;
				base.Rows.Add(pOS_BillReportRow);
				return pOS_BillReportRow;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public override global::System.Data.DataTable Clone()
			{
				global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable pOS_BillReportDataTable = (global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable)base.Clone();
				pOS_BillReportDataTable.InitVars();
				return pOS_BillReportDataTable;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override global::System.Data.DataTable CreateInstance()
			{
				return new global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			internal void InitVars()
			{
				this.columnPosId = base.Columns["PosId"];
				this.columnDescription = base.Columns["Description"];
				this.columnQty = base.Columns["Qty"];
				this.columnUnitPrice = base.Columns["UnitPrice"];
				this.columnDiscount = base.Columns["Discount"];
				this.columnTax = base.Columns["Tax"];
				this.columnTotalAmount = base.Columns["TotalAmount"];
				this.columnCreatedDate = base.Columns["CreatedDate"];
				this.columnUserID = base.Columns["UserID"];
				this.columnName = base.Columns["Name"];
				this.columnAddress = base.Columns["Address"];
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			private void InitClass()
			{
				this.columnPosId = new global::System.Data.DataColumn("PosId", typeof(long), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnPosId);
				this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDescription);
				this.columnQty = new global::System.Data.DataColumn("Qty", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnQty);
				this.columnUnitPrice = new global::System.Data.DataColumn("UnitPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnUnitPrice);
				this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnDiscount);
				this.columnTax = new global::System.Data.DataColumn("Tax", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnTax);
				this.columnTotalAmount = new global::System.Data.DataColumn("TotalAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnTotalAmount);
				this.columnCreatedDate = new global::System.Data.DataColumn("CreatedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnCreatedDate);
				this.columnUserID = new global::System.Data.DataColumn("UserID", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnUserID);
				this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnName);
				this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnAddress);
				this.columnDescription.MaxLength = int.MaxValue;
				this.columnUserID.AllowDBNull = false;
				this.columnUserID.MaxLength = 50;
				this.columnName.MaxLength = 200;
				this.columnAddress.MaxLength = 200;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_BillReportRow NewPOS_BillReportRow()
			{
				return (global::DrateFen.POS.POSReports.Report.POS_BillReportRow)base.NewRow();
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
			{
				return new global::DrateFen.POS.POSReports.Report.POS_BillReportRow(builder);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override global::System.Type GetRowType()
			{
				return typeof(global::DrateFen.POS.POSReports.Report.POS_BillReportRow);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.billReportRowChanged != null)
				{
					this.billReportRowChanged(this, new global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_BillReportRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.billReportRowChanging != null)
				{
					this.billReportRowChanging(this, new global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_BillReportRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.billReportRowDeleted != null)
				{
					this.billReportRowDeleted(this, new global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_BillReportRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.billReportRowDeleting != null)
				{
					this.billReportRowDeleting(this, new global::DrateFen.POS.POSReports.Report.POS_BillReportRowChangeEvent((global::DrateFen.POS.POSReports.Report.POS_BillReportRow)e.Row, e.Action));
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void RemovePOS_BillReportRow(global::DrateFen.POS.POSReports.Report.POS_BillReportRow row)
			{
				base.Rows.Remove(row);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs)
			{
				global::System.Xml.Schema.XmlSchemaComplexType xmlSchemaComplexType = new global::System.Xml.Schema.XmlSchemaComplexType();
				global::System.Xml.Schema.XmlSchemaSequence xmlSchemaSequence = new global::System.Xml.Schema.XmlSchemaSequence();
				global::DrateFen.POS.POSReports.Report report = new global::DrateFen.POS.POSReports.Report();
				global::System.Xml.Schema.XmlSchemaAny xmlSchemaAny = new global::System.Xml.Schema.XmlSchemaAny();
				xmlSchemaAny.Namespace = "http://www.w3.org/2001/XMLSchema";
				xmlSchemaAny.MinOccurs = 0m;
				xmlSchemaAny.MaxOccurs = decimal.MaxValue;
				xmlSchemaAny.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				xmlSchemaSequence.Items.Add(xmlSchemaAny);
				global::System.Xml.Schema.XmlSchemaAny xmlSchemaAny2 = new global::System.Xml.Schema.XmlSchemaAny();
				xmlSchemaAny2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
				xmlSchemaAny2.MinOccurs = 1m;
				xmlSchemaAny2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
				xmlSchemaSequence.Items.Add(xmlSchemaAny2);
				global::System.Xml.Schema.XmlSchemaAttribute xmlSchemaAttribute = new global::System.Xml.Schema.XmlSchemaAttribute();
				xmlSchemaAttribute.Name = "namespace";
				xmlSchemaAttribute.FixedValue = report.Namespace;
				xmlSchemaComplexType.Attributes.Add(xmlSchemaAttribute);
				global::System.Xml.Schema.XmlSchemaAttribute xmlSchemaAttribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
				xmlSchemaAttribute2.Name = "tableTypeName";
				xmlSchemaAttribute2.FixedValue = "POS_BillReportDataTable";
				xmlSchemaComplexType.Attributes.Add(xmlSchemaAttribute2);
				xmlSchemaComplexType.Particle = xmlSchemaSequence;
				global::System.Xml.Schema.XmlSchema schemaSerializable = report.GetSchemaSerializable();
				if (xs.Contains(schemaSerializable.TargetNamespace))
				{
					global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream();
					global::System.IO.MemoryStream memoryStream2 = new global::System.IO.MemoryStream();
					try
					{
						global::System.Xml.Schema.XmlSchema xmlSchema = null;
						schemaSerializable.Write(memoryStream);
						global::System.Collections.IEnumerator enumerator = xs.Schemas(schemaSerializable.TargetNamespace).GetEnumerator();
						while (enumerator.MoveNext())
						{
							xmlSchema = (global::System.Xml.Schema.XmlSchema)enumerator.Current;
							memoryStream2.SetLength(0L);
							xmlSchema.Write(memoryStream2);
							if (memoryStream.Length == memoryStream2.Length)
							{
								memoryStream.Position = 0L;
								memoryStream2.Position = 0L;
								while (memoryStream.Position != memoryStream.Length && memoryStream.ReadByte() == memoryStream2.ReadByte())
								{
								}
								if (memoryStream.Position == memoryStream.Length)
								{
									return xmlSchemaComplexType;
								}
							}
						}
					}
					finally
					{
						if (memoryStream != null)
						{
							memoryStream.Close();
						}
						if (memoryStream2 != null)
						{
							memoryStream2.Close();
						}
					}
				}
				xs.Add(schemaSerializable);
				return xmlSchemaComplexType;
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class POS_GetBillRow : global::System.Data.DataRow
		{
			private global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable tablePOS_GetBill;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public long PosId
			{
				get
				{
					try
					{
						return (long)base[this.tablePOS_GetBill.PosIdColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'PosId' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.PosIdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public string Description
			{
				get
				{
					try
					{
						return (string)base[this.tablePOS_GetBill.DescriptionColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Description' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.DescriptionColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public int Qty
			{
				get
				{
					try
					{
						return (int)base[this.tablePOS_GetBill.QtyColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Qty' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.QtyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal UnitPrice
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_GetBill.UnitPriceColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'UnitPrice' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.UnitPriceColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal Discount
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_GetBill.DiscountColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Discount' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.DiscountColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal Tax
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_GetBill.TaxColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Tax' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.TaxColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal TotalAmount
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_GetBill.TotalAmountColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'TotalAmount' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.TotalAmountColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.DateTime CreatedDate
			{
				get
				{
					try
					{
						return (global::System.DateTime)base[this.tablePOS_GetBill.CreatedDateColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'CreatedDate' in table 'POS_GetBill' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_GetBill.CreatedDateColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public string UserID
			{
				get
				{
					return (string)base[this.tablePOS_GetBill.UserIDColumn];
				}
				set
				{
					base[this.tablePOS_GetBill.UserIDColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			internal POS_GetBillRow(global::System.Data.DataRowBuilder rb)
				: base(rb)
			{
				this.tablePOS_GetBill = (global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable)base.Table;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsPosIdNull()
			{
				return this.IsNull(this.tablePOS_GetBill.PosIdColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetPosIdNull()
			{
				base[this.tablePOS_GetBill.PosIdColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsDescriptionNull()
			{
				return this.IsNull(this.tablePOS_GetBill.DescriptionColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetDescriptionNull()
			{
				base[this.tablePOS_GetBill.DescriptionColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsQtyNull()
			{
				return this.IsNull(this.tablePOS_GetBill.QtyColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetQtyNull()
			{
				base[this.tablePOS_GetBill.QtyColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsUnitPriceNull()
			{
				return this.IsNull(this.tablePOS_GetBill.UnitPriceColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetUnitPriceNull()
			{
				base[this.tablePOS_GetBill.UnitPriceColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsDiscountNull()
			{
				return this.IsNull(this.tablePOS_GetBill.DiscountColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetDiscountNull()
			{
				base[this.tablePOS_GetBill.DiscountColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsTaxNull()
			{
				return this.IsNull(this.tablePOS_GetBill.TaxColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetTaxNull()
			{
				base[this.tablePOS_GetBill.TaxColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsTotalAmountNull()
			{
				return this.IsNull(this.tablePOS_GetBill.TotalAmountColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetTotalAmountNull()
			{
				base[this.tablePOS_GetBill.TotalAmountColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsCreatedDateNull()
			{
				return this.IsNull(this.tablePOS_GetBill.CreatedDateColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetCreatedDateNull()
			{
				base[this.tablePOS_GetBill.CreatedDateColumn] = global::System.Convert.DBNull;
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class POS_BillReportRow : global::System.Data.DataRow
		{
			private global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable tablePOS_BillReport;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public long PosId
			{
				get
				{
					try
					{
						return (long)base[this.tablePOS_BillReport.PosIdColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'PosId' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.PosIdColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public string Description
			{
				get
				{
					try
					{
						return (string)base[this.tablePOS_BillReport.DescriptionColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Description' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.DescriptionColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public int Qty
			{
				get
				{
					try
					{
						return (int)base[this.tablePOS_BillReport.QtyColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Qty' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.QtyColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal UnitPrice
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_BillReport.UnitPriceColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'UnitPrice' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.UnitPriceColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal Discount
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_BillReport.DiscountColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Discount' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.DiscountColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal Tax
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_BillReport.TaxColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Tax' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.TaxColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public decimal TotalAmount
			{
				get
				{
					try
					{
						return (decimal)base[this.tablePOS_BillReport.TotalAmountColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'TotalAmount' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.TotalAmountColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.DateTime CreatedDate
			{
				get
				{
					try
					{
						return (global::System.DateTime)base[this.tablePOS_BillReport.CreatedDateColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'CreatedDate' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.CreatedDateColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public string UserID
			{
				get
				{
					return (string)base[this.tablePOS_BillReport.UserIDColumn];
				}
				set
				{
					base[this.tablePOS_BillReport.UserIDColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public string Name
			{
				get
				{
					try
					{
						return (string)base[this.tablePOS_BillReport.NameColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Name' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.NameColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public string Address
			{
				get
				{
					try
					{
						return (string)base[this.tablePOS_BillReport.AddressColumn];
					}
					catch (global::System.InvalidCastException innerException)
					{
						throw new global::System.Data.StrongTypingException("The value for column 'Address' in table 'POS_BillReport' is DBNull.", innerException);
					}
				}
				set
				{
					base[this.tablePOS_BillReport.AddressColumn] = value;
				}
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			internal POS_BillReportRow(global::System.Data.DataRowBuilder rb)
				: base(rb)
			{
				this.tablePOS_BillReport = (global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable)base.Table;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsPosIdNull()
			{
				return this.IsNull(this.tablePOS_BillReport.PosIdColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetPosIdNull()
			{
				base[this.tablePOS_BillReport.PosIdColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsDescriptionNull()
			{
				return this.IsNull(this.tablePOS_BillReport.DescriptionColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetDescriptionNull()
			{
				base[this.tablePOS_BillReport.DescriptionColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsQtyNull()
			{
				return this.IsNull(this.tablePOS_BillReport.QtyColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetQtyNull()
			{
				base[this.tablePOS_BillReport.QtyColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsUnitPriceNull()
			{
				return this.IsNull(this.tablePOS_BillReport.UnitPriceColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetUnitPriceNull()
			{
				base[this.tablePOS_BillReport.UnitPriceColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsDiscountNull()
			{
				return this.IsNull(this.tablePOS_BillReport.DiscountColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetDiscountNull()
			{
				base[this.tablePOS_BillReport.DiscountColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsTaxNull()
			{
				return this.IsNull(this.tablePOS_BillReport.TaxColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetTaxNull()
			{
				base[this.tablePOS_BillReport.TaxColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsTotalAmountNull()
			{
				return this.IsNull(this.tablePOS_BillReport.TotalAmountColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetTotalAmountNull()
			{
				base[this.tablePOS_BillReport.TotalAmountColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsCreatedDateNull()
			{
				return this.IsNull(this.tablePOS_BillReport.CreatedDateColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetCreatedDateNull()
			{
				base[this.tablePOS_BillReport.CreatedDateColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsNameNull()
			{
				return this.IsNull(this.tablePOS_BillReport.NameColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetNameNull()
			{
				base[this.tablePOS_BillReport.NameColumn] = global::System.Convert.DBNull;
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public bool IsAddressNull()
			{
				return this.IsNull(this.tablePOS_BillReport.AddressColumn);
			}

			[global::System.Diagnostics.DebuggerNonUserCode]
			public void SetAddressNull()
			{
				base[this.tablePOS_BillReport.AddressColumn] = global::System.Convert.DBNull;
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class POS_GetBillRowChangeEvent : global::System.EventArgs
		{
			private global::DrateFen.POS.POSReports.Report.POS_GetBillRow eventRow;

			private global::System.Data.DataRowAction eventAction;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_GetBillRow Row => this.eventRow;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataRowAction Action => this.eventAction;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public POS_GetBillRowChangeEvent(global::DrateFen.POS.POSReports.Report.POS_GetBillRow row, global::System.Data.DataRowAction action)
			{
				this.eventRow = row;
				this.eventAction = action;
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class POS_BillReportRowChangeEvent : global::System.EventArgs
		{
			private global::DrateFen.POS.POSReports.Report.POS_BillReportRow eventRow;

			private global::System.Data.DataRowAction eventAction;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::DrateFen.POS.POSReports.Report.POS_BillReportRow Row => this.eventRow;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public global::System.Data.DataRowAction Action => this.eventAction;

			[global::System.Diagnostics.DebuggerNonUserCode]
			public POS_BillReportRowChangeEvent(global::DrateFen.POS.POSReports.Report.POS_BillReportRow row, global::System.Data.DataRowAction action)
			{
				this.eventRow = row;
				this.eventAction = action;
			}
		}

		private global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable tablePOS_GetBill;

		private global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable tablePOS_BillReport;

		private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		[global::System.ComponentModel.Browsable(false)]
		public global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable POS_GetBill => this.tablePOS_GetBill;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
		[global::System.ComponentModel.Browsable(false)]
		public global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable POS_BillReport => this.tablePOS_BillReport;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
		[global::System.ComponentModel.Browsable(true)]
		public override global::System.Data.SchemaSerializationMode SchemaSerializationMode
		{
			get
			{
				return this._schemaSerializationMode;
			}
			set
			{
				this._schemaSerializationMode = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new global::System.Data.DataTableCollection Tables => base.Tables;

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public new global::System.Data.DataRelationCollection Relations => base.Relations;

		[global::System.Diagnostics.DebuggerNonUserCode]
		public Report()
		{
			this.BeginInit();
			this.InitClass();
			global::System.ComponentModel.CollectionChangeEventHandler value = this.SchemaChanged;
			base.Tables.CollectionChanged += value;
			base.Relations.CollectionChanged += value;
			this.EndInit();
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected Report(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context, false)
		{
			if (this.IsBinarySerialized(info, context))
			{
				this.InitVars(false);
				global::System.ComponentModel.CollectionChangeEventHandler value = this.SchemaChanged;
				this.Tables.CollectionChanged += value;
				this.Relations.CollectionChanged += value;
				return;
			}
			string xsdSchema = (string)info.GetValue("XmlSchema", typeof(string));
			if (this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)
			{
				global::System.Data.DataSet dataSet = new global::System.Data.DataSet();
				dataSet.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(xsdSchema)) { DtdProcessing = global::System.Xml.DtdProcessing.Prohibit });
				if (dataSet.Tables["POS_GetBill"] != null)
				{
					base.Tables.Add(new global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable(dataSet.Tables["POS_GetBill"]));
				}
				if (dataSet.Tables["POS_BillReport"] != null)
				{
					base.Tables.Add(new global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable(dataSet.Tables["POS_BillReport"]));
				}
				base.DataSetName = dataSet.DataSetName;
				base.Prefix = dataSet.Prefix;
				base.Namespace = dataSet.Namespace;
				base.Locale = dataSet.Locale;
				base.CaseSensitive = dataSet.CaseSensitive;
				base.EnforceConstraints = dataSet.EnforceConstraints;
				this.Merge(dataSet, false, global::System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else
			{
				this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(xsdSchema)) { DtdProcessing = global::System.Xml.DtdProcessing.Prohibit });
			}
			this.GetSerializationData(info, context);
			global::System.ComponentModel.CollectionChangeEventHandler value2 = this.SchemaChanged;
			base.Tables.CollectionChanged += value2;
			this.Relations.CollectionChanged += value2;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void InitializeDerivedDataSet()
		{
			this.BeginInit();
			this.InitClass();
			this.EndInit();
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public override global::System.Data.DataSet Clone()
		{
			global::DrateFen.POS.POSReports.Report report = (global::DrateFen.POS.POSReports.Report)base.Clone();
			report.InitVars();
			report.SchemaSerializationMode = this.SchemaSerializationMode;
			return report;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader)
		{
			if (this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)
			{
				this.Reset();
				global::System.Data.DataSet dataSet = new global::System.Data.DataSet();
				dataSet.ReadXml(reader);
				if (dataSet.Tables["POS_GetBill"] != null)
				{
					base.Tables.Add(new global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable(dataSet.Tables["POS_GetBill"]));
				}
				if (dataSet.Tables["POS_BillReport"] != null)
				{
					base.Tables.Add(new global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable(dataSet.Tables["POS_BillReport"]));
				}
				base.DataSetName = dataSet.DataSetName;
				base.Prefix = dataSet.Prefix;
				base.Namespace = dataSet.Namespace;
				base.Locale = dataSet.Locale;
				base.CaseSensitive = dataSet.CaseSensitive;
				base.EnforceConstraints = dataSet.EnforceConstraints;
				this.Merge(dataSet, false, global::System.Data.MissingSchemaAction.Add);
				this.InitVars();
			}
			else
			{
				this.ReadXml(reader);
				this.InitVars();
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable()
		{
			global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream();
			this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(memoryStream, null));
			memoryStream.Position = 0L;
			return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(memoryStream), null);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		internal void InitVars()
		{
			this.InitVars(true);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		internal void InitVars(bool initTable)
		{
			this.tablePOS_GetBill = (global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable)base.Tables["POS_GetBill"];
			if (initTable && this.tablePOS_GetBill != null)
			{
				this.tablePOS_GetBill.InitVars();
			}
			this.tablePOS_BillReport = (global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable)base.Tables["POS_BillReport"];
			if (initTable && this.tablePOS_BillReport != null)
			{
				this.tablePOS_BillReport.InitVars();
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		private void InitClass()
		{
			base.DataSetName = "Report";
			base.Prefix = "";
			base.Namespace = "http://tempuri.org/Report.xsd";
			base.EnforceConstraints = true;
			this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			this.tablePOS_GetBill = new global::DrateFen.POS.POSReports.Report.POS_GetBillDataTable();
			base.Tables.Add(this.tablePOS_GetBill);
			this.tablePOS_BillReport = new global::DrateFen.POS.POSReports.Report.POS_BillReportDataTable();
			base.Tables.Add(this.tablePOS_BillReport);
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		private bool ShouldSerializePOS_GetBill()
		{
			return false;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		private bool ShouldSerializePOS_BillReport()
		{
			return false;
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e)
		{
			if (e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)
			{
				this.InitVars();
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs)
		{
			global::DrateFen.POS.POSReports.Report report = new global::DrateFen.POS.POSReports.Report();
			global::System.Xml.Schema.XmlSchemaComplexType xmlSchemaComplexType = new global::System.Xml.Schema.XmlSchemaComplexType();
			global::System.Xml.Schema.XmlSchemaSequence xmlSchemaSequence = new global::System.Xml.Schema.XmlSchemaSequence();
			global::System.Xml.Schema.XmlSchemaAny xmlSchemaAny = new global::System.Xml.Schema.XmlSchemaAny();
			xmlSchemaAny.Namespace = report.Namespace;
			xmlSchemaSequence.Items.Add(xmlSchemaAny);
			xmlSchemaComplexType.Particle = xmlSchemaSequence;
			global::System.Xml.Schema.XmlSchema schemaSerializable = report.GetSchemaSerializable();
			if (xs.Contains(schemaSerializable.TargetNamespace))
			{
				global::System.IO.MemoryStream memoryStream = new global::System.IO.MemoryStream();
				global::System.IO.MemoryStream memoryStream2 = new global::System.IO.MemoryStream();
				try
				{
					global::System.Xml.Schema.XmlSchema xmlSchema = null;
					schemaSerializable.Write(memoryStream);
					global::System.Collections.IEnumerator enumerator = xs.Schemas(schemaSerializable.TargetNamespace).GetEnumerator();
					while (enumerator.MoveNext())
					{
						xmlSchema = (global::System.Xml.Schema.XmlSchema)enumerator.Current;
						memoryStream2.SetLength(0L);
						xmlSchema.Write(memoryStream2);
						if (memoryStream.Length == memoryStream2.Length)
						{
							memoryStream.Position = 0L;
							memoryStream2.Position = 0L;
							while (memoryStream.Position != memoryStream.Length && memoryStream.ReadByte() == memoryStream2.ReadByte())
							{
							}
							if (memoryStream.Position == memoryStream.Length)
							{
								return xmlSchemaComplexType;
							}
						}
					}
				}
				finally
				{
					if (memoryStream != null)
					{
						memoryStream.Close();
					}
					if (memoryStream2 != null)
					{
						memoryStream2.Close();
					}
				}
			}
			xs.Add(schemaSerializable);
			return xmlSchemaComplexType;
		}
	}
}
