/*
 * Maps rows of the dbo.NodeCategoryExt table to objects through LINQ to SQL attributes, where each
 * property's Column attribute names its private storage field and database type. A category has
 * names in three scripts, links upward through RootID and ParentID, and has an ordering number, an
 * action address and a description. Setters store a value only when it differs from the current
 * one, and they raise no change events.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace OOSMVCDB
{
	/// <summary>
	/// [表]NodeCategoryExt
	/// </summary>
	[Table(Name = "dbo.NodeCategoryExt")]
	public partial class NodeCategoryExt
	{

		#region Private Fields

		/// <summary>
		/// LINQ to SQL reads and writes these fields directly, because each Column attribute names
		/// one as its Storage, so rows loaded from the database do not pass through the setters.
		/// </summary>
		private int _ID;
		private string _CateName;
		private string _EnCateName;
		private string _EsCateName;
		private int _RootID;
		private int _ParentID;
		private string _ProcessPage_MVC;
		private int _OrderID;
		private string _CateDescription;

		#endregion

		#region Constructor
		/// <summary>
		/// LINQ to SQL needs a public parameterless constructor to create an instance for each row
		/// it reads.
		/// </summary>
		public NodeCategoryExt()
		{

		}
		#endregion

		#region Properties

		/// <summary>
		/// [ID]编号
		/// </summary>
		[Column(Storage = "_ID", DbType = "Int NOT NULL")]
		public int ID
		{
			get
			{
				return _ID;
			}
			set
			{
				// Assigning an equal value does nothing, and since no events fire here, the check
				// only skips a redundant write.
				if (_ID != value)
				{
					_ID = value;
				}
			}
		}

		/// <summary>
		/// [CateName]简体栏目名称
		/// </summary>
		[Column(Storage = "_CateName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string CateName
		{
			get
			{
				return _CateName;
			}
			set
			{
				// For strings, != compares text rather than references, so setting the same name
				// again changes nothing; CanBeNull = false matches the NOT NULL column, so this
				// value is expected not to be null.
				if (_CateName != value)
				{
					_CateName = value;
				}
			}
		}

		/// <summary>
		/// [EnCateName]英文栏目名称
		/// </summary>
		[Column(Storage = "_EnCateName", DbType = "NVarChar(50)")]
		public string EnCateName
		{
			get
			{
				return _EnCateName;
			}
			set
			{
				if (_EnCateName != value)
				{
					_EnCateName = value;
				}
			}
		}

		/// <summary>
		/// [EsCateName]繁体栏目名称
		/// </summary>
		[Column(Storage = "_EsCateName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
		public string EsCateName
		{
			get
			{
				return _EsCateName;
			}
			set
			{
				if (_EsCateName != value)
				{
					_EsCateName = value;
				}
			}
		}

		/// <summary>
		/// [RootID]栏目顶级编号
		/// </summary>
		[Column(Storage = "_RootID", DbType = "Int NOT NULL")]
		public int RootID
		{
			get
			{
				return _RootID;
			}
			set
			{
				if (_RootID != value)
				{
					_RootID = value;
				}
			}
		}

		/// <summary>
		/// [ParentID]栏目上级编号
		/// </summary>
		[Column(Storage = "_ParentID", DbType = "Int NOT NULL")]
		public int ParentID
		{
			get
			{
				return _ParentID;
			}
			set
			{
				if (_ParentID != value)
				{
					_ParentID = value;
				}
			}
		}

		/// <summary>
		/// [ProcessPage_MVC]栏目对应ACTION地址
		/// </summary>
		[Column(Storage = "_ProcessPage_MVC", DbType = "NVarChar(100)")]
		public string ProcessPage_MVC
		{
			get
			{
				return _ProcessPage_MVC;
			}
			set
			{
				if (_ProcessPage_MVC != value)
				{
					_ProcessPage_MVC = value;
				}
			}
		}

		/// <summary>
		/// [OrderID]排序号
		/// </summary>
		[Column(Storage = "_OrderID", DbType = "Int NOT NULL")]
		public int OrderID
		{
			get
			{
				return _OrderID;
			}
			set
			{
				if (_OrderID != value)
				{
					_OrderID = value;
				}
			}
		}

		/// <summary>
		/// [CateDescription]栏目描述
		/// </summary>
		[Column(Storage = "_CateDescription", DbType = "NVarChar(200)")]
		public string CateDescription
		{
			get
			{
				return _CateDescription;
			}
			set
			{
				if (_CateDescription != value)
				{
					_CateDescription = value;
				}
			}
		}
		#endregion

	}
}
