/*
 * Maps rows of the dbo.OOSFilePub table to objects through LINQ to SQL; each row describes a
 * stored file with its brand, category, type, system name, paths, enabled flag and audit stamps.
 * FileCode is the primary key, while ID is an identity column that the database fills in. Every
 * setter follows the same order: it compares with the current value, raises PropertyChanging,
 * stores the value, then raises PropertyChanged with the property's name. These events let a data
 * context or a bound UI notice edits, and setting an equal value raises neither.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace OOSMVCDB
{
	/// <summary>
	/// [表]OOSFilePub
	/// </summary>
	[Table(Name = "dbo.OOSFilePub")]
	public partial class OOSFilePub : INotifyPropertyChanging, INotifyPropertyChanged
	{

		#region Private Fields

		/// <summary>
		/// The nullable value-type fields match columns declared without NOT NULL, so null stands
		/// for an empty database value.
		/// </summary>
		private long _ID;
		private string _BrandId;
		private int? _NodeCateID;
		private string _FileCode;
		private string _FileName;
		private string _FileType;
		private string _FileSysName;
		private string _FileSysPath;
		private string _FileBackPath;
		private bool? _IsEnabled;
		private DateTime? _CreatedOn;
		private string _CreatedBy;
		private DateTime? _ModifiedOn;
		private string _ModifiedBy;

		#endregion

		#region Constructor
		/// <summary>
		/// A public parameterless constructor lets LINQ to SQL create one instance per row.
		/// </summary>
		public OOSFilePub()
		{

		}
		#endregion

		#region Properties

		/// <summary>
		/// [ID]自增长编号
		/// </summary>
		[Column(Storage = "_ID", AutoSync = AutoSync.Always, DbType = "BigInt NOT NULL IDENTITY", IsDbGenerated = true)]
		public long ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// IsDbGenerated means the database assigns ID on insert, and AutoSync.Always makes
				// the context read the column back after each insert and update, so a value set
				// here before inserting is replaced.
				if (_ID != value)
				{
					// PropertyChanging fires before the field changes, so listeners can still see
					// the old value; PropertyChanged fires afterwards and names the property.
					SendPropertyChanging();
					_ID = value;
					SendPropertyChanged("ID");
				}
			}
		}

		/// <summary>
		/// [BrandId]品牌
		/// </summary>
		[Column(Storage = "_BrandId", DbType = "NVarChar(50)")]
		public string BrandId
		{
			get
			{
				return _BrandId;
			}
			set
			{
				if (_BrandId != value)
				{
					SendPropertyChanging();
					_BrandId = value;
					SendPropertyChanged("BrandId");
				}
			}
		}

		/// <summary>
		/// [NodeCateID]栏目编号
		/// </summary>
		[Column(Storage = "_NodeCateID", DbType = "Int")]
		public int? NodeCateID
		{
			get
			{
				return _NodeCateID;
			}
			set
			{
				// The lifted != on int? treats two nulls as equal and null as unequal to any
				// number, so null to null raises nothing, while null to 5 raises both events.
				if (_NodeCateID != value)
				{
					SendPropertyChanging();
					_NodeCateID = value;
					SendPropertyChanged("NodeCateID");
				}
			}
		}

		/// <summary>
		/// [FileCode]文件编码
		/// </summary>
		[Column(Storage = "_FileCode", DbType = "NVarChar(50) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
		public string FileCode
		{
			get
			{
				return _FileCode;
			}
			set
			{
				// FileCode is the primary key, the identity by which the data context tells one
				// tracked row from another.
				if (_FileCode != value)
				{
					SendPropertyChanging();
					_FileCode = value;
					SendPropertyChanged("FileCode");
				}
			}
		}

		/// <summary>
		/// [FileName]文件名称
		/// </summary>
		[Column(Storage = "_FileName", DbType = "NVarChar(50)")]
		public string FileName
		{
			get
			{
				return _FileName;
			}
			set
			{
				if (_FileName != value)
				{
					SendPropertyChanging();
					_FileName = value;
					SendPropertyChanged("FileName");
				}
			}
		}

		/// <summary>
		/// [FileType]文件类型：图片、文档、附件、视频
		/// </summary>
		[Column(Storage = "_FileType", DbType = "NVarChar(50)")]
		public string FileType
		{
			get
			{
				return _FileType;
			}
			set
			{
				if (_FileType != value)
				{
					SendPropertyChanging();
					_FileType = value;
					SendPropertyChanged("FileType");
				}
			}
		}

		/// <summary>
		/// [FileSysName]文件存放系统名称
		/// </summary>
		[Column(Storage = "_FileSysName", DbType = "NVarChar(200)")]
		public string FileSysName
		{
			get
			{
				return _FileSysName;
			}
			set
			{
				if (_FileSysName != value)
				{
					SendPropertyChanging();
					_FileSysName = value;
					SendPropertyChanged("FileSysName");
				}
			}
		}

		/// <summary>
		/// [FileSysPath]文件存放系统路径
		/// </summary>
		[Column(Storage = "_FileSysPath", DbType = "NVarChar(300)")]
		public string FileSysPath
		{
			get
			{
				return _FileSysPath;
			}
			set
			{
				if (_FileSysPath != value)
				{
					SendPropertyChanging();
					_FileSysPath = value;
					SendPropertyChanged("FileSysPath");
				}
			}
		}

		/// <summary>
		/// [FileBackPath]备份地址
		/// </summary>
		[Column(Storage = "_FileBackPath", DbType = "NVarChar(300)")]
		public string FileBackPath
		{
			get
			{
				return _FileBackPath;
			}
			set
			{
				if (_FileBackPath != value)
				{
					SendPropertyChanging();
					_FileBackPath = value;
					SendPropertyChanged("FileBackPath");
				}
			}
		}

		/// <summary>
		/// [IsEnabled]有效性：0表示失效，1表示有效
		/// </summary>
		[Column(Storage = "_IsEnabled", DbType = "Bit")]
		public bool? IsEnabled
		{
			get
			{
				return _IsEnabled;
			}
			set
			{
				// IsEnabled has three states: true (1), false (0) and null when the Bit column is
				// empty, so callers testing it must handle null separately.
				if (_IsEnabled != value)
				{
					SendPropertyChanging();
					_IsEnabled = value;
					SendPropertyChanged("IsEnabled");
				}
			}
		}

		/// <summary>
		/// [CreatedOn]创建时间
		/// </summary>
		[Column(Storage = "_CreatedOn", DbType = "DateTime")]
		public DateTime? CreatedOn
		{
			get
			{
				return _CreatedOn;
			}
			set
			{
				if (_CreatedOn != value)
				{
					SendPropertyChanging();
					_CreatedOn = value;
					SendPropertyChanged("CreatedOn");
				}
			}
		}

		/// <summary>
		/// [CreatedBy]创建人
		/// </summary>
		[Column(Storage = "_CreatedBy", DbType = "NVarChar(50)")]
		public string CreatedBy
		{
			get
			{
				return _CreatedBy;
			}
			set
			{
				if (_CreatedBy != value)
				{
					SendPropertyChanging();
					_CreatedBy = value;
					SendPropertyChanged("CreatedBy");
				}
			}
		}

		/// <summary>
		/// [ModifiedOn]修改时间
		/// </summary>
		[Column(Storage = "_ModifiedOn", DbType = "DateTime")]
		public DateTime? ModifiedOn
		{
			get
			{
				return _ModifiedOn;
			}
			set
			{
				if (_ModifiedOn != value)
				{
					SendPropertyChanging();
					_ModifiedOn = value;
					SendPropertyChanged("ModifiedOn");
				}
			}
		}

		/// <summary>
		/// [ModifiedBy]修改人
		/// </summary>
		[Column(Storage = "_ModifiedBy", DbType = "NVarChar(50)")]
		public string ModifiedBy
		{
			get
			{
				return _ModifiedBy;
			}
			set
			{
				if (_ModifiedBy != value)
				{
					SendPropertyChanging();
					_ModifiedBy = value;
					SendPropertyChanged("ModifiedBy");
				}
			}
		}
		#endregion

		#region INotifyPropertyChanging and INotifyPropertyChanged

		/// <summary>
		/// PropertyChanging事件
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;

		/// <summary>
		/// PropertyChanged事件
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises PropertyChanging only when a handler is subscribed, and never passes the property
		/// name, because every setter calls it without arguments.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((PropertyChanging != null))
			{
				// The same static instance with an empty name is passed each time, which avoids an
				// allocation per assignment.
				PropertyChanging(this, emptyChangingEventArgs);
			}
		}

		/// <summary>
		/// Raises PropertyChanged only when a handler is subscribed, using new event args that
		/// carry the name each setter passes, such as "FileCode".
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((PropertyChanged != null))
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// Created once for the type; String.Empty as the name means the event does not say which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		#endregion

	}
}
