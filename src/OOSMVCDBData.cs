/*
 * Maps SQL Server tables to LINQ to SQL entity classes and exposes them through one DataContext.
 * OOSMVCDBDataDataContext hands out a Table<T> for each entity. Each entity class keeps its column
 * values in private fields. When a setter receives a different value, it raises PropertyChanging
 * before storing it and PropertyChanged after, and that is how the context's change tracker learns
 * what to write on SubmitChanges. Partial On...Changing and On...Changed hooks let another part of
 * each class react to a new value or reject it.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace OOSMVCDB
{
    [global::System.Data.Linq.Mapping.DatabaseAttribute(Name = "OOS_MVC_AD")]
    public partial class OOSMVCDBDataDataContext : System.Data.Linq.DataContext
    {

        /// <summary>
        /// Shared by every instance created through the constructors that take no mapping source.
        /// The Table and Column attributes in this file therefore describe the mapping once for all
        /// those contexts.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// Partial hook with no body here; if no other part of the class supplies one, the calls in
        /// the constructors below do nothing.
        /// </summary>
        partial void OnCreated();

        /// <summary>
        /// Reads the project setting OOS_MVC_ADConnectionString, whereas the callers in this
        /// document pass OOSMVCDBConnString.ConnectionString, which comes from the OOSMVCDBContext
        /// entry. The two settings are configured separately and can name different databases.
        /// </summary>
        public OOSMVCDBDataDataContext() :
                base(global::OOSMVCDB.Properties.Settings.Default.OOS_MVC_ADConnectionString, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// The form used by SaveUserLoginLog and NodeCategoryExtClass. Both dispose the context in
        /// a using block, so a context lives only for one operation.
        /// </summary>
        public OOSMVCDBDataDataContext(string connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Wraps an existing connection object instead of a connection string, so the context can
        /// share a connection that other ADO.NET code already uses.
        /// </summary>
        public OOSMVCDBDataDataContext(System.Data.IDbConnection connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// Lets a caller replace the shared attribute mapping with another mapping source, such as
        /// an XmlMappingSource.
        /// </summary>
        public OOSMVCDBDataDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        public OOSMVCDBDataDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// GetTable returns this context's table for the entity type. A query built on it runs only
        /// when enumerated, and the rows it returns are tracked by this context.
        /// </summary>
        public System.Data.Linq.Table<RoleBase> RoleBase
        {
            get
            {
                return this.GetTable<RoleBase>();
            }
        }

        public System.Data.Linq.Table<RoleGroup> RoleGroup
        {
            get
            {
                return this.GetTable<RoleGroup>();
            }
        }

        /// <summary>
        /// Rows of dbo.SystemUser, keyed by SystemUserId.
        /// </summary>
        public System.Data.Linq.Table<SystemUser> SystemUser
        {
            get
            {
                return this.GetTable<SystemUser>();
            }
        }

        /// <summary>
        /// Rows of dbo.Tbl_CurrentUser. It has IP and SessionID columns named like the fields
        /// CheckLoginUser reads from its current-user DataTable.
        /// </summary>
        public System.Data.Linq.Table<Tbl_CurrentUser> Tbl_CurrentUser
        {
            get
            {
                return this.GetTable<Tbl_CurrentUser>();
            }
        }

        /// <summary>
        /// SaveUserLoginLog inserts into this table with InsertOnSubmit followed by SubmitChanges;
        /// nothing in this document updates or deletes its rows.
        /// </summary>
        public System.Data.Linq.Table<Tbl_UserLoginLog> Tbl_UserLoginLog
        {
            get
            {
                return this.GetTable<Tbl_UserLoginLog>();
            }
        }

        /// <summary>
        /// Rows of dbo.NodeCategory, whose integer ID key must be supplied by the caller on insert.
        /// </summary>
        public System.Data.Linq.Table<NodeCategory> NodeCategory
        {
            get
            {
                return this.GetTable<NodeCategory>();
            }
        }

        /// <summary>
        /// Rows linking a role to a node category through a two-column key.
        /// </summary>
        public System.Data.Linq.Table<Category_Role> Category_Role
        {
            get
            {
                return this.GetTable<Category_Role>();
            }
        }

        /// <summary>
        /// Table accessor for OOSFilePub entities, returned through GetTable like the others.
        /// </summary>
        public System.Data.Linq.Table<OOSFilePub> OOSFilePub
        {
            get
            {
                return this.GetTable<OOSFilePub>();
            }
        }

        /// <summary>
        /// Table accessor for OOSFileActionLog entities.
        /// </summary>
        public System.Data.Linq.Table<OOSFileActionLog> OOSFileActionLog
        {
            get
            {
                return this.GetTable<OOSFileActionLog>();
            }
        }

        /// <summary>
        /// NodeCategoryExtClass filters this table on CateDescription and sorts it by RootID,
        /// ParentID and OrderID.
        /// </summary>
        public System.Data.Linq.Table<NodeCategoryExt> NodeCategoryExt
        {
            get
            {
                return this.GetTable<NodeCategoryExt>();
            }
        }
    }


    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.RoleBase")]
    public partial class RoleBase : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One immutable argument object with an empty property name is reused for every
        /// PropertyChanging raise on every instance, avoiding an allocation per change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field named in the Storage setting of RoleId. LINQ to SQL writes loaded values
        /// straight into such fields, so loading a row runs no setter, hook or event.
        /// </summary>
        private System.Guid _RoleId;

        private string _Name;

        private System.Guid _RoleGroupId;

        /// <summary>
        /// Nullable because the column allows NULL; HasValue is false for such a row.
        /// </summary>
        private System.Nullable<System.DateTime> _CreatedOn;

        private System.Nullable<System.DateTime> _ModifiedOn;

        private System.Nullable<System.Guid> _CreatedBy;

        private System.Nullable<System.Guid> _ModifiedBy;

        private System.Nullable<bool> _IsDisabled;

        private string _DisabledReason;

        /// <summary>
        /// Each Changing hook receives the incoming value before the field is touched, so an
        /// implementation that throws leaves the old value and raises no PropertyChanged. Each
        /// Changed hook runs after the value is stored and announced.
        /// </summary>
        partial void OnCreated();
        partial void OnRoleIdChanging(System.Guid value);
        partial void OnRoleIdChanged();
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        partial void OnRoleGroupIdChanging(System.Guid value);
        partial void OnRoleGroupIdChanged();
        partial void OnCreatedOnChanging(System.Nullable<System.DateTime> value);
        partial void OnCreatedOnChanged();
        partial void OnModifiedOnChanging(System.Nullable<System.DateTime> value);
        partial void OnModifiedOnChanged();
        partial void OnCreatedByChanging(System.Nullable<System.Guid> value);
        partial void OnCreatedByChanged();
        partial void OnModifiedByChanging(System.Nullable<System.Guid> value);
        partial void OnModifiedByChanged();
        partial void OnIsDisabledChanging(System.Nullable<bool> value);
        partial void OnIsDisabledChanged();
        partial void OnDisabledReasonChanging(string value);
        partial void OnDisabledReasonChanged();

        /// <summary>
        /// Runs the OnCreated hook, the only constructor logic the class has.
        /// </summary>
        public RoleBase()
        {
            OnCreated();
        }

        /// <summary>
        /// Primary key with no database generation, so a new RoleBase needs RoleId assigned before
        /// InsertOnSubmit. The context also uses this key to hand back the same tracked object when
        /// one row is loaded twice.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoleId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                // Assigning the value already held does nothing: an equal Guid raises no hooks or
                // events and leaves no pending update.
                if ((this._RoleId != value))
                {
                    this.OnRoleIdChanging(value);
                    // Must come before the assignment. The change tracker reacts to
                    // PropertyChanging by copying the entity's original values, so raising it
                    // after the assignment would record the new value as the original and the
                    // update would be lost.
                    this.SendPropertyChanging();
                    this._RoleId = value;
                    // The name passed must match the property so that binding listeners refresh
                    // the right member; unlike SendPropertyChanging, each call creates new event
                    // arguments.
                    this.SendPropertyChanged("RoleId");
                    this.OnRoleIdChanged();
                }
            }
        }

        /// <summary>
        /// Column is NOT NULL with room for 100 characters; CanBeNull = false records that null is
        /// not a valid value for this string column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType = "NVarChar(100) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.OnNameChanging(value);
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                    this.OnNameChanged();
                }
            }
        }

        /// <summary>
        /// A plain Guid column with no association property, so the matching RoleGroup row has to
        /// be queried separately through the RoleGroup table.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoleGroupId", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid RoleGroupId
        {
            get
            {
                return this._RoleGroupId;
            }
            set
            {
                if ((this._RoleGroupId != value))
                {
                    this.OnRoleGroupIdChanging(value);
                    this.SendPropertyChanging();
                    this._RoleGroupId = value;
                    this.SendPropertyChanged("RoleGroupId");
                    this.OnRoleGroupIdChanged();
                }
            }
        }

        /// <summary>
        /// Nullable comparison in the setter is lifted: null to null counts as no change, while
        /// null to a date, or a date to null, raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreatedOn", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                // For a DateTime? the != compares Ticks when both values are present, so two
                // values differing only in DateTimeKind count as equal and raise nothing.
                if ((this._CreatedOn != value))
                {
                    this.OnCreatedOnChanging(value);
                    this.SendPropertyChanging();
                    this._CreatedOn = value;
                    this.SendPropertyChanged("CreatedOn");
                    this.OnCreatedOnChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ModifiedOn", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ModifiedOn
        {
            get
            {
                return this._ModifiedOn;
            }
            set
            {
                if ((this._ModifiedOn != value))
                {
                    this.OnModifiedOnChanging(value);
                    this.SendPropertyChanging();
                    this._ModifiedOn = value;
                    this.SendPropertyChanged("ModifiedOn");
                    this.OnModifiedOnChanged();
                }
            }
        }

        /// <summary>
        /// Nullable Guid column; assigning null to a row that held a value is a change and is
        /// written on SubmitChanges.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreatedBy", DbType = "UniqueIdentifier")]
        public System.Nullable<System.Guid> CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                if ((this._CreatedBy != value))
                {
                    this.OnCreatedByChanging(value);
                    this.SendPropertyChanging();
                    this._CreatedBy = value;
                    this.SendPropertyChanged("CreatedBy");
                    this.OnCreatedByChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ModifiedBy", DbType = "UniqueIdentifier")]
        public System.Nullable<System.Guid> ModifiedBy
        {
            get
            {
                return this._ModifiedBy;
            }
            set
            {
                if ((this._ModifiedBy != value))
                {
                    this.OnModifiedByChanging(value);
                    this.SendPropertyChanging();
                    this._ModifiedBy = value;
                    this.SendPropertyChanged("ModifiedBy");
                    this.OnModifiedByChanged();
                }
            }
        }

        /// <summary>
        /// Three states: null, true and false. Moving from false to null is a change, so code
        /// reading it must treat null separately from false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsDisabled", DbType = "Bit")]
        public System.Nullable<bool> IsDisabled
        {
            get
            {
                return this._IsDisabled;
            }
            set
            {
                if ((this._IsDisabled != value))
                {
                    this.OnIsDisabledChanging(value);
                    this.SendPropertyChanging();
                    this._IsDisabled = value;
                    this.SendPropertyChanged("IsDisabled");
                    this.OnIsDisabledChanged();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 500 characters; string comparison in the setter is ordinal, so a
        /// change in letter case alone counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DisabledReason", DbType = "NVarChar(500)")]
        public string DisabledReason
        {
            get
            {
                return this._DisabledReason;
            }
            set
            {
                if ((this._DisabledReason != value))
                {
                    this.OnDisabledReasonChanging(value);
                    this.SendPropertyChanging();
                    this._DisabledReason = value;
                    this.SendPropertyChanged("DisabledReason");
                    this.OnDisabledReasonChanged();
                }
            }
        }

        /// <summary>
        /// Subscribed by the DataContext when the entity is attached; data-binding code can also
        /// listen.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with the shared empty-name argument whatever property is changing, so a listener
        /// learns only that some value is about to change.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Carries the actual property name, unlike the changing notification, so listeners can
        /// tell which member now has a new value.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.RoleGroup")]
    public partial class RoleGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared empty-name argument for PropertyChanging, used the same way as in RoleBase.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _RoleGroupId;

        private string _Name;

        private System.Nullable<System.DateTime> _CreatedOn;

        private System.Nullable<System.DateTime> _ModifiedOn;

        private System.Nullable<System.Guid> _CreatedBy;

        private System.Nullable<System.Guid> _ModifiedBy;

        /// <summary>
        /// Nullable Guid, so a RoleGroup row may leave this column empty; nothing in this class
        /// links it to another RoleGroup object.
        /// </summary>
        private System.Nullable<System.Guid> _ParentRoleGroupId;

        private System.Nullable<bool> _IsDisabled;

        private string _DisabledReason;

        partial void OnCreated();
        partial void OnRoleGroupIdChanging(System.Guid value);
        partial void OnRoleGroupIdChanged();
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        partial void OnCreatedOnChanging(System.Nullable<System.DateTime> value);
        partial void OnCreatedOnChanged();
        partial void OnModifiedOnChanging(System.Nullable<System.DateTime> value);
        partial void OnModifiedOnChanged();
        partial void OnCreatedByChanging(System.Nullable<System.Guid> value);
        partial void OnCreatedByChanged();
        partial void OnModifiedByChanging(System.Nullable<System.Guid> value);
        partial void OnModifiedByChanged();
        partial void OnParentRoleGroupIdChanging(System.Nullable<System.Guid> value);
        partial void OnParentRoleGroupIdChanged();
        partial void OnIsDisabledChanging(System.Nullable<bool> value);
        partial void OnIsDisabledChanged();
        partial void OnDisabledReasonChanging(string value);
        partial void OnDisabledReasonChanged();

        public RoleGroup()
        {
            OnCreated();
        }

        /// <summary>
        /// Key of dbo.RoleGroup, not database-generated, so the caller assigns it before inserting
        /// a new group.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoleGroupId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid RoleGroupId
        {
            get
            {
                return this._RoleGroupId;
            }
            set
            {
                if ((this._RoleGroupId != value))
                {
                    this.OnRoleGroupIdChanging(value);
                    this.SendPropertyChanging();
                    this._RoleGroupId = value;
                    this.SendPropertyChanged("RoleGroupId");
                    this.OnRoleGroupIdChanged();
                }
            }
        }

        /// <summary>
        /// Allows up to 160 characters, more than the 100 allowed for RoleBase.Name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Name", DbType = "NVarChar(160) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.OnNameChanging(value);
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                    this.OnNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreatedOn", DbType = "DateTime")]
        public System.Nullable<System.DateTime> CreatedOn
        {
            get
            {
                return this._CreatedOn;
            }
            set
            {
                if ((this._CreatedOn != value))
                {
                    this.OnCreatedOnChanging(value);
                    this.SendPropertyChanging();
                    this._CreatedOn = value;
                    this.SendPropertyChanged("CreatedOn");
                    this.OnCreatedOnChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ModifiedOn", DbType = "DateTime")]
        public System.Nullable<System.DateTime> ModifiedOn
        {
            get
            {
                return this._ModifiedOn;
            }
            set
            {
                if ((this._ModifiedOn != value))
                {
                    this.OnModifiedOnChanging(value);
                    this.SendPropertyChanging();
                    this._ModifiedOn = value;
                    this.SendPropertyChanged("ModifiedOn");
                    this.OnModifiedOnChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CreatedBy", DbType = "UniqueIdentifier")]
        public System.Nullable<System.Guid> CreatedBy
        {
            get
            {
                return this._CreatedBy;
            }
            set
            {
                if ((this._CreatedBy != value))
                {
                    this.OnCreatedByChanging(value);
                    this.SendPropertyChanging();
                    this._CreatedBy = value;
                    this.SendPropertyChanged("CreatedBy");
                    this.OnCreatedByChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ModifiedBy", DbType = "UniqueIdentifier")]
        public System.Nullable<System.Guid> ModifiedBy
        {
            get
            {
                return this._ModifiedBy;
            }
            set
            {
                if ((this._ModifiedBy != value))
                {
                    this.OnModifiedByChanging(value);
                    this.SendPropertyChanging();
                    this._ModifiedBy = value;
                    this.SendPropertyChanged("ModifiedBy");
                    this.OnModifiedByChanged();
                }
            }
        }

        /// <summary>
        /// Lifted nullable comparison: replacing one parent id with another, or with null, raises
        /// both events; setting the same Guid again raises none.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ParentRoleGroupId", DbType = "UniqueIdentifier")]
        public System.Nullable<System.Guid> ParentRoleGroupId
        {
            get
            {
                return this._ParentRoleGroupId;
            }
            set
            {
                if ((this._ParentRoleGroupId != value))
                {
                    this.OnParentRoleGroupIdChanging(value);
                    this.SendPropertyChanging();
                    this._ParentRoleGroupId = value;
                    this.SendPropertyChanged("ParentRoleGroupId");
                    this.OnParentRoleGroupIdChanged();
                }
            }
        }

        /// <summary>
        /// Same three-state flag as RoleBase.IsDisabled; null is distinct from false in both the
        /// setter check and the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IsDisabled", DbType = "Bit")]
        public System.Nullable<bool> IsDisabled
        {
            get
            {
                return this._IsDisabled;
            }
            set
            {
                if ((this._IsDisabled != value))
                {
                    this.OnIsDisabledChanging(value);
                    this.SendPropertyChanging();
                    this._IsDisabled = value;
                    this.SendPropertyChanged("IsDisabled");
                    this.OnIsDisabledChanged();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 500 characters, compared ordinally in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DisabledReason", DbType = "NVarChar(500)")]
        public string DisabledReason
        {
            get
            {
                return this._DisabledReason;
            }
            set
            {
                if ((this._DisabledReason != value))
                {
                    this.OnDisabledReasonChanging(value);
                    this.SendPropertyChanging();
                    this._DisabledReason = value;
                    this.SendPropertyChanged("DisabledReason");
                    this.OnDisabledReasonChanged();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Guarded by a null check so a group with no subscribers can change values without error.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.SystemUser")]
    public partial class SystemUser : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Backing field for the dbo.SystemUser key, filled directly when rows are loaded.
        /// </summary>
        private System.Guid _SystemUserId;

        private string _OOS_username;

        private string _OOS_password;

        private string _FullName;

        private string _CustomerId;

        private string _BrandId;

        partial void OnCreated();
        partial void OnSystemUserIdChanging(System.Guid value);
        partial void OnSystemUserIdChanged();
        partial void OnOOS_usernameChanging(string value);
        partial void OnOOS_usernameChanged();
        partial void OnOOS_passwordChanging(string value);
        partial void OnOOS_passwordChanged();
        partial void OnFullNameChanging(string value);
        partial void OnFullNameChanged();
        partial void OnCustomerIdChanging(string value);
        partial void OnCustomerIdChanged();
        partial void OnBrandIdChanging(string value);
        partial void OnBrandIdChanged();

        public SystemUser()
        {
            OnCreated();
        }

        /// <summary>
        /// Key of dbo.SystemUser, assigned by the caller rather than by the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SystemUserId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid SystemUserId
        {
            get
            {
                return this._SystemUserId;
            }
            set
            {
                if ((this._SystemUserId != value))
                {
                    this.OnSystemUserIdChanging(value);
                    this.SendPropertyChanging();
                    this._SystemUserId = value;
                    this.SendPropertyChanged("SystemUserId");
                    this.OnSystemUserIdChanged();
                }
            }
        }

        /// <summary>
        /// The only required text column in this class, marked NOT NULL and CanBeNull = false, with
        /// up to 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OOS_username", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string OOS_username
        {
            get
            {
                return this._OOS_username;
            }
            set
            {
                if ((this._OOS_username != value))
                {
                    this.OnOOS_usernameChanging(value);
                    this.SendPropertyChanging();
                    this._OOS_username = value;
                    this.SendPropertyChanged("OOS_username");
                    this.OnOOS_usernameChanged();
                }
            }
        }

        /// <summary>
        /// Nullable text column of up to 50 characters; the setter treats it like any other string,
        /// raising both events when the value differs.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OOS_password", DbType = "NVarChar(50)")]
        public string OOS_password
        {
            get
            {
                return this._OOS_password;
            }
            set
            {
                if ((this._OOS_password != value))
                {
                    this.OnOOS_passwordChanging(value);
                    this.SendPropertyChanging();
                    this._OOS_password = value;
                    this.SendPropertyChanged("OOS_password");
                    this.OnOOS_passwordChanged();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 100 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FullName", DbType = "NVarChar(100)")]
        public string FullName
        {
            get
            {
                return this._FullName;
            }
            set
            {
                if ((this._FullName != value))
                {
                    this.OnFullNameChanging(value);
                    this.SendPropertyChanging();
                    this._FullName = value;
                    this.SendPropertyChanged("FullName");
                    this.OnFullNameChanged();
                }
            }
        }

        /// <summary>
        /// Stored as text rather than a Guid or number, so the setter compares values ordinally:
        /// changing "ab" to "AB" counts as a change.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CustomerId", DbType = "NVarChar(50)")]
        public string CustomerId
        {
            get
            {
                return this._CustomerId;
            }
            set
            {
                if ((this._CustomerId != value))
                {
                    this.OnCustomerIdChanging(value);
                    this.SendPropertyChanging();
                    this._CustomerId = value;
                    this.SendPropertyChanged("CustomerId");
                    this.OnCustomerIdChanged();
                }
            }
        }

        /// <summary>
        /// Also text of up to 50 characters, compared the same way as CustomerId.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BrandId", DbType = "NVarChar(50)")]
        public string BrandId
        {
            get
            {
                return this._BrandId;
            }
            set
            {
                if ((this._BrandId != value))
                {
                    this.OnBrandIdChanging(value);
                    this.SendPropertyChanging();
                    this._BrandId = value;
                    this.SendPropertyChanged("BrandId");
                    this.OnBrandIdChanged();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// New event arguments carry the property name each time; SendPropertyChanging reuses a
        /// single empty-name instance.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Tbl_CurrentUser")]
    public partial class Tbl_CurrentUser : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared empty-name argument for PropertyChanging, as in the other entity classes.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Stays 0 on a new object until the insert is submitted and the database identity is
        /// copied back.
        /// </summary>
        private long _ID;

        private System.Guid _UserID;

        private string _UserName;

        private string _APName;

        private string _FunctionName;

        private string _Action;

        private string _IP;

        private string _SessionID;

        private string _UserFullName;

        private string _BussinessUnitName;

        private string _Note1;

        /// <summary>
        /// A DateTime left unset holds DateTime.MinValue, which lies below the range of the SQL
        /// datetime column, so a row saved without assigning LoginTime fails on insert.
        /// </summary>
        private System.DateTime _LoginTime;

        private System.DateTime _RefreshTime;

        partial void OnCreated();
        partial void OnIDChanging(long value);
        partial void OnIDChanged();
        partial void OnUserIDChanging(System.Guid value);
        partial void OnUserIDChanged();
        partial void OnUserNameChanging(string value);
        partial void OnUserNameChanged();
        partial void OnAPNameChanging(string value);
        partial void OnAPNameChanged();
        partial void OnFunctionNameChanging(string value);
        partial void OnFunctionNameChanged();
        partial void OnActionChanging(string value);
        partial void OnActionChanged();
        partial void OnIPChanging(string value);
        partial void OnIPChanged();
        partial void OnSessionIDChanging(string value);
        partial void OnSessionIDChanged();
        partial void OnUserFullNameChanging(string value);
        partial void OnUserFullNameChanged();
        partial void OnBussinessUnitNameChanging(string value);
        partial void OnBussinessUnitNameChanged();
        partial void OnNote1Changing(string value);
        partial void OnNote1Changed();
        partial void OnLoginTimeChanging(System.DateTime value);
        partial void OnLoginTimeChanged();
        partial void OnRefreshTimeChanging(System.DateTime value);
        partial void OnRefreshTimeChanged();

        public Tbl_CurrentUser()
        {
            OnCreated();
        }

        /// <summary>
        /// IDENTITY column: the database picks the value, and AutoSync.OnInsert copies it back
        /// after SubmitChanges. CheckLoginUser reads this column as text and converts it with
        /// long.Parse, which fits the BigInt range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Setting ID by hand on a tracked row changes a key member, and LINQ to SQL does
                // not allow a key member of a tracked object to be changed.
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }

        /// <summary>
        /// Required Guid; SaveCurrentUser fills it from the userid string, so a row exists only for
        /// ids that parse as a GUID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserID", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                if ((this._UserID != value))
                {
                    this.OnUserIDChanging(value);
                    this.SendPropertyChanging();
                    this._UserID = value;
                    this.SendPropertyChanged("UserID");
                    this.OnUserIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserName", DbType = "NVarChar(50)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.OnUserNameChanging(value);
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                    this.OnUserNameChanged();
                }
            }
        }

        /// <summary>
        /// Up to 50 characters; UpdateCurrentUser overwrites it with the apname of each login that
        /// matches the stored IP and session.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_APName", DbType = "NVarChar(50)")]
        public string APName
        {
            get
            {
                return this._APName;
            }
            set
            {
                if ((this._APName != value))
                {
                    this.OnAPNameChanging(value);
                    this.SendPropertyChanging();
                    this._APName = value;
                    this.SendPropertyChanged("APName");
                    this.OnAPNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FunctionName", DbType = "NVarChar(100)")]
        public string FunctionName
        {
            get
            {
                return this._FunctionName;
            }
            set
            {
                if ((this._FunctionName != value))
                {
                    this.OnFunctionNameChanging(value);
                    this.SendPropertyChanging();
                    this._FunctionName = value;
                    this.SendPropertyChanged("FunctionName");
                    this.OnFunctionNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Action", DbType = "NVarChar(50)")]
        public string Action
        {
            get
            {
                return this._Action;
            }
            set
            {
                if ((this._Action != value))
                {
                    this.OnActionChanging(value);
                    this.SendPropertyChanging();
                    this._Action = value;
                    this.SendPropertyChanged("Action");
                    this.OnActionChanged();
                }
            }
        }

        /// <summary>
        /// Holds up to 50 characters, enough for an IPv4 or IPv6 address in text form.
        /// UserAllowedLogin compares the text as stored against the caller's value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IP", DbType = "NVarChar(50)")]
        public string IP
        {
            get
            {
                return this._IP;
            }
            set
            {
                if ((this._IP != value))
                {
                    this.OnIPChanging(value);
                    this.SendPropertyChanging();
                    this._IP = value;
                    this.SendPropertyChanged("IP");
                    this.OnIPChanged();
                }
            }
        }

        /// <summary>
        /// Up to 100 characters. UserAllowedLogin replaces it with the caller's session on a Login
        /// session change, but writes the old value back during CheckAuth.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SessionID", DbType = "NVarChar(100)")]
        public string SessionID
        {
            get
            {
                return this._SessionID;
            }
            set
            {
                if ((this._SessionID != value))
                {
                    this.OnSessionIDChanging(value);
                    this.SendPropertyChanging();
                    this._SessionID = value;
                    this.SendPropertyChanged("SessionID");
                    this.OnSessionIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFullName", DbType = "NVarChar(100)")]
        public string UserFullName
        {
            get
            {
                return this._UserFullName;
            }
            set
            {
                if ((this._UserFullName != value))
                {
                    this.OnUserFullNameChanging(value);
                    this.SendPropertyChanging();
                    this._UserFullName = value;
                    this.SendPropertyChanged("UserFullName");
                    this.OnUserFullNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BussinessUnitName", DbType = "NVarChar(100)")]
        public string BussinessUnitName
        {
            get
            {
                return this._BussinessUnitName;
            }
            set
            {
                if ((this._BussinessUnitName != value))
                {
                    this.OnBussinessUnitNameChanging(value);
                    this.SendPropertyChanging();
                    this._BussinessUnitName = value;
                    this.SendPropertyChanged("BussinessUnitName");
                    this.OnBussinessUnitNameChanged();
                }
            }
        }

        /// <summary>
        /// Optional note of up to 200 characters; SaveCurrentUser is called with an empty note.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note1", DbType = "NVarChar(200)")]
        public string Note1
        {
            get
            {
                return this._Note1;
            }
            set
            {
                if ((this._Note1 != value))
                {
                    this.OnNote1Changing(value);
                    this.SendPropertyChanging();
                    this._Note1 = value;
                    this.SendPropertyChanged("Note1");
                    this.OnNote1Changed();
                }
            }
        }

        /// <summary>
        /// Set to DateTime.Now once, when SaveCurrentUser creates the row; the updates in this
        /// document leave it unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LoginTime", DbType = "DateTime NOT NULL")]
        public System.DateTime LoginTime
        {
            get
            {
                return this._LoginTime;
            }
            set
            {
                if ((this._LoginTime != value))
                {
                    this.OnLoginTimeChanging(value);
                    this.SendPropertyChanging();
                    this._LoginTime = value;
                    this.SendPropertyChanged("LoginTime");
                    this.OnLoginTimeChanged();
                }
            }
        }

        /// <summary>
        /// Stamped with DateTime.Now by SaveCurrentUser and again by UpdateCurrentUser on each
        /// login that matches the stored IP and session.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RefreshTime", DbType = "DateTime NOT NULL")]
        public System.DateTime RefreshTime
        {
            get
            {
                return this._RefreshTime;
            }
            set
            {
                // DateTime equality compares Ticks only, so re-assigning the same instant with a
                // different Kind raises no events and writes nothing.
                if ((this._RefreshTime != value))
                {
                    this.OnRefreshTimeChanging(value);
                    this.SendPropertyChanging();
                    this._RefreshTime = value;
                    this.SendPropertyChanged("RefreshTime");
                    this.OnRefreshTimeChanged();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Tbl_UserLoginLog")]
    public partial class Tbl_UserLoginLog : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared empty-name argument for PropertyChanging, reused by every audit row.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private long _ID;

        private System.Guid _UserID;

        private string _UserName;

        private string _APName;

        private string _FunctionName;

        private string _Action;

        private string _IP;

        private string _SessionID;

        private string _UserFullName;

        private string _BussinessUnitName;

        private string _Note1;

        /// <summary>
        /// Backing field for Time; like every field here, it is loaded directly without running the
        /// setter.
        /// </summary>
        private System.DateTime _Time;

        partial void OnCreated();
        partial void OnIDChanging(long value);
        partial void OnIDChanged();
        partial void OnUserIDChanging(System.Guid value);
        partial void OnUserIDChanged();
        partial void OnUserNameChanging(string value);
        partial void OnUserNameChanged();
        partial void OnAPNameChanging(string value);
        partial void OnAPNameChanged();
        partial void OnFunctionNameChanging(string value);
        partial void OnFunctionNameChanged();
        partial void OnActionChanging(string value);
        partial void OnActionChanged();
        partial void OnIPChanging(string value);
        partial void OnIPChanged();
        partial void OnSessionIDChanging(string value);
        partial void OnSessionIDChanged();
        partial void OnUserFullNameChanging(string value);
        partial void OnUserFullNameChanged();
        partial void OnBussinessUnitNameChanging(string value);
        partial void OnBussinessUnitNameChanged();
        partial void OnNote1Changing(string value);
        partial void OnNote1Changed();
        partial void OnTimeChanging(System.DateTime value);
        partial void OnTimeChanged();

        public Tbl_UserLoginLog()
        {
            OnCreated();
        }

        /// <summary>
        /// IDENTITY key copied back after SaveUserLoginLog's SubmitChanges, so ull.ID is 0 before
        /// the insert and holds the new row's number after it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", AutoSync = AutoSync.OnInsert, DbType = "BigInt NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public long ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }

        /// <summary>
        /// Required Guid taken from the userid string in SaveUserLoginLog.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserID", DbType = "UniqueIdentifier NOT NULL")]
        public System.Guid UserID
        {
            get
            {
                return this._UserID;
            }
            set
            {
                if ((this._UserID != value))
                {
                    this.OnUserIDChanging(value);
                    this.SendPropertyChanging();
                    this._UserID = value;
                    this.SendPropertyChanged("UserID");
                    this.OnUserIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserName", DbType = "NVarChar(50)")]
        public string UserName
        {
            get
            {
                return this._UserName;
            }
            set
            {
                if ((this._UserName != value))
                {
                    this.OnUserNameChanging(value);
                    this.SendPropertyChanging();
                    this._UserName = value;
                    this.SendPropertyChanged("UserName");
                    this.OnUserNameChanged();
                }
            }
        }

        /// <summary>
        /// Up to 50 characters; it is the caller's apname in every audit row.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_APName", DbType = "NVarChar(50)")]
        public string APName
        {
            get
            {
                return this._APName;
            }
            set
            {
                if ((this._APName != value))
                {
                    this.OnAPNameChanging(value);
                    this.SendPropertyChanging();
                    this._APName = value;
                    this.SendPropertyChanged("APName");
                    this.OnAPNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FunctionName", DbType = "NVarChar(100)")]
        public string FunctionName
        {
            get
            {
                return this._FunctionName;
            }
            set
            {
                if ((this._FunctionName != value))
                {
                    this.OnFunctionNameChanging(value);
                    this.SendPropertyChanging();
                    this._FunctionName = value;
                    this.SendPropertyChanged("FunctionName");
                    this.OnFunctionNameChanged();
                }
            }
        }

        /// <summary>
        /// From UserAllowedLogin only four values arrive here: Login, Logout, SYSRejectIP and
        /// SYSRejectSession.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Action", DbType = "NVarChar(50)")]
        public string Action
        {
            get
            {
                return this._Action;
            }
            set
            {
                if ((this._Action != value))
                {
                    this.OnActionChanging(value);
                    this.SendPropertyChanging();
                    this._Action = value;
                    this.SendPropertyChanged("Action");
                    this.OnActionChanged();
                }
            }
        }

        /// <summary>
        /// In SYSRejectIP and SYSRejectSession rows this holds the IP from the stored current-user
        /// row. After an IP change that is the previous address, and Note1 carries the new one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IP", DbType = "NVarChar(50)")]
        public string IP
        {
            get
            {
                return this._IP;
            }
            set
            {
                if ((this._IP != value))
                {
                    this.OnIPChanging(value);
                    this.SendPropertyChanging();
                    this._IP = value;
                    this.SendPropertyChanged("IP");
                    this.OnIPChanged();
                }
            }
        }

        /// <summary>
        /// Holds the caller's session id, including in SYSRejectSession rows, where the
        /// current-user row may keep a different one.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SessionID", DbType = "NVarChar(100)")]
        public string SessionID
        {
            get
            {
                return this._SessionID;
            }
            set
            {
                if ((this._SessionID != value))
                {
                    this.OnSessionIDChanging(value);
                    this.SendPropertyChanging();
                    this._SessionID = value;
                    this.SendPropertyChanged("SessionID");
                    this.OnSessionIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_UserFullName", DbType = "NVarChar(100)")]
        public string UserFullName
        {
            get
            {
                return this._UserFullName;
            }
            set
            {
                if ((this._UserFullName != value))
                {
                    this.OnUserFullNameChanging(value);
                    this.SendPropertyChanging();
                    this._UserFullName = value;
                    this.SendPropertyChanged("UserFullName");
                    this.OnUserFullNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BussinessUnitName", DbType = "NVarChar(100)")]
        public string BussinessUnitName
        {
            get
            {
                return this._BussinessUnitName;
            }
            set
            {
                if ((this._BussinessUnitName != value))
                {
                    this.OnBussinessUnitNameChanging(value);
                    this.SendPropertyChanging();
                    this._BussinessUnitName = value;
                    this.SendPropertyChanged("BussinessUnitName");
                    this.OnBussinessUnitNameChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note1", DbType = "NVarChar(200)")]
        public string Note1
        {
            get
            {
                return this._Note1;
            }
            set
            {
                if ((this._Note1 != value))
                {
                    this.OnNote1Changing(value);
                    this.SendPropertyChanging();
                    this._Note1 = value;
                    this.SendPropertyChanged("Note1");
                    this.OnNote1Changed();
                }
            }
        }

        /// <summary>
        /// Set to DateTime.Now when SaveUserLoginLog builds the row; SQL datetime rounds it to
        /// roughly three-millisecond steps.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Time", DbType = "DateTime NOT NULL")]
        public System.DateTime Time
        {
            get
            {
                return this._Time;
            }
            set
            {
                if ((this._Time != value))
                {
                    this.OnTimeChanging(value);
                    this.SendPropertyChanging();
                    this._Time = value;
                    this.SendPropertyChanged("Time");
                    this.OnTimeChanged();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.NodeCategory")]
    public partial class NodeCategory : INotifyPropertyChanging, INotifyPropertyChanged
    {

        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Integer key field for dbo.NodeCategory, loaded directly from the column.
        /// </summary>
        private int _ID;

        private string _CateName;

        private string _EnCateName;

        private int _RootID;

        private int _ParentID;

        private string _ProcessPage;

        private string _ProcessPage_MVC;

        private int _OrderID;

        private string _CateDescription;

        private string _Note1;

        partial void OnCreated();
        partial void OnIDChanging(int value);
        partial void OnIDChanged();
        partial void OnCateNameChanging(string value);
        partial void OnCateNameChanged();
        partial void OnEnCateNameChanging(string value);
        partial void OnEnCateNameChanged();
        partial void OnRootIDChanging(int value);
        partial void OnRootIDChanged();
        partial void OnParentIDChanging(int value);
        partial void OnParentIDChanged();
        partial void OnProcessPageChanging(string value);
        partial void OnProcessPageChanged();
        partial void OnProcessPage_MVCChanging(string value);
        partial void OnProcessPage_MVCChanged();
        partial void OnOrderIDChanging(int value);
        partial void OnOrderIDChanged();
        partial void OnCateDescriptionChanging(string value);
        partial void OnCateDescriptionChanged();
        partial void OnNote1Changing(string value);
        partial void OnNote1Changed();

        public NodeCategory()
        {
            OnCreated();
        }

        /// <summary>
        /// Primary key without IDENTITY, unlike the login tables, so the caller must choose a
        /// unique ID before inserting a category.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this.OnIDChanging(value);
                    this.SendPropertyChanging();
                    this._ID = value;
                    this.SendPropertyChanged("ID");
                    this.OnIDChanged();
                }
            }
        }

        /// <summary>
        /// Required name of up to 50 characters, marked CanBeNull = false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CateName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string CateName
        {
            get
            {
                return this._CateName;
            }
            set
            {
                if ((this._CateName != value))
                {
                    this.OnCateNameChanging(value);
                    this.SendPropertyChanging();
                    this._CateName = value;
                    this.SendPropertyChanged("CateName");
                    this.OnCateNameChanged();
                }
            }
        }

        /// <summary>
        /// Optional second name of up to 50 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EnCateName", DbType = "NVarChar(50)")]
        public string EnCateName
        {
            get
            {
                return this._EnCateName;
            }
            set
            {
                if ((this._EnCateName != value))
                {
                    this.OnEnCateNameChanging(value);
                    this.SendPropertyChanging();
                    this._EnCateName = value;
                    this.SendPropertyChanged("EnCateName");
                    this.OnEnCateNameChanged();
                }
            }
        }

        /// <summary>
        /// Required int, so a row has no null state here: an unset value is 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RootID", DbType = "Int NOT NULL")]
        public int RootID
        {
            get
            {
                return this._RootID;
            }
            set
            {
                if ((this._RootID != value))
                {
                    this.OnRootIDChanging(value);
                    this.SendPropertyChanging();
                    this._RootID = value;
                    this.SendPropertyChanged("RootID");
                    this.OnRootIDChanged();
                }
            }
        }

        /// <summary>
        /// Required int like RootID; no association property connects it to another NodeCategory
        /// object.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ParentID", DbType = "Int NOT NULL")]
        public int ParentID
        {
            get
            {
                return this._ParentID;
            }
            set
            {
                if ((this._ParentID != value))
                {
                    this.OnParentIDChanging(value);
                    this.SendPropertyChanging();
                    this._ParentID = value;
                    this.SendPropertyChanged("ParentID");
                    this.OnParentIDChanged();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 100 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProcessPage", DbType = "NVarChar(100)")]
        public string ProcessPage
        {
            get
            {
                return this._ProcessPage;
            }
            set
            {
                if ((this._ProcessPage != value))
                {
                    this.OnProcessPageChanging(value);
                    this.SendPropertyChanging();
                    this._ProcessPage = value;
                    this.SendPropertyChanged("ProcessPage");
                    this.OnProcessPageChanged();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 100 characters, held separately from ProcessPage and compared
        /// ordinally in the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ProcessPage_MVC", DbType = "NVarChar(100)")]
        public string ProcessPage_MVC
        {
            get
            {
                return this._ProcessPage_MVC;
            }
            set
            {
                if ((this._ProcessPage_MVC != value))
                {
                    this.OnProcessPage_MVCChanging(value);
                    this.SendPropertyChanging();
                    this._ProcessPage_MVC = value;
                    this.SendPropertyChanged("ProcessPage_MVC");
                    this.OnProcessPage_MVCChanged();
                }
            }
        }

        /// <summary>
        /// Required int; the same column name is the last sort key in NodeCategoryExtClass's query.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OrderID", DbType = "Int NOT NULL")]
        public int OrderID
        {
            get
            {
                return this._OrderID;
            }
            set
            {
                if ((this._OrderID != value))
                {
                    this.OnOrderIDChanging(value);
                    this.SendPropertyChanging();
                    this._OrderID = value;
                    this.SendPropertyChanged("OrderID");
                    this.OnOrderIDChanged();
                }
            }
        }

        /// <summary>
        /// Optional text of up to 200 characters; a column of the same name is the filter in
        /// NodeCategoryExtClass.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CateDescription", DbType = "NVarChar(200)")]
        public string CateDescription
        {
            get
            {
                return this._CateDescription;
            }
            set
            {
                if ((this._CateDescription != value))
                {
                    this.OnCateDescriptionChanging(value);
                    this.SendPropertyChanging();
                    this._CateDescription = value;
                    this.SendPropertyChanged("CateDescription");
                    this.OnCateDescriptionChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Note1", DbType = "NVarChar(200)")]
        public string Note1
        {
            get
            {
                return this._Note1;
            }
            set
            {
                if ((this._Note1 != value))
                {
                    this.OnNote1Changing(value);
                    this.SendPropertyChanging();
                    this._Note1 = value;
                    this.SendPropertyChanged("Note1");
                    this.OnNote1Changed();
                }
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.Category_Role")]
    public partial class Category_Role : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Shared empty-name argument for PropertyChanging.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// First half of the two-column key; a role can appear in many rows, each paired with a
        /// different NodeCateID.
        /// </summary>
        private System.Guid _RoleId;

        private int _NodeCateID;

        partial void OnCreated();
        partial void OnRoleIdChanging(System.Guid value);
        partial void OnRoleIdChanged();
        partial void OnNodeCateIDChanging(int value);
        partial void OnNodeCateIDChanged();

        public Category_Role()
        {
            OnCreated();
        }

        /// <summary>
        /// Both RoleId and NodeCateID are marked IsPrimaryKey, so the context identifies a row by
        /// the pair, and a given role and category pair can occur only once.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoleId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                if ((this._RoleId != value))
                {
                    this.OnRoleIdChanging(value);
                    this.SendPropertyChanging();
                    this._RoleId = value;
                    this.SendPropertyChanged("RoleId");
                    this.OnRoleIdChanged();
                }
            }
        }

        /// <summary>
        /// Second key member. Changing it on a tracked row would change the row's identity, which
        /// LINQ to SQL does not allow; delete the row and insert a new one instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NodeCateID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int NodeCateID
        {
            get
            {
                return this._NodeCateID;
            }
            set
            {
                if ((this._NodeCateID != value))
                {
                    this.OnNodeCateIDChanging(value);
                    this.SendPropertyChanging();
                    this._NodeCateID = value;
                    this.SendPropertyChanged("NodeCateID");
                    this.OnNodeCateIDChanged();
                }
            }
        }

        /// <summary>
        /// Attached by the DataContext so that a key edit or any other change is noticed before the
        /// values are overwritten.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
