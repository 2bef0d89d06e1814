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
        /// A single shared attribute mapping is used by every context created without an explicit
        /// MappingSource, so the mapping metadata is built once.
        /// </summary>
        private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

        partial void OnCreated();

        /// <summary>
        /// The parameterless constructor uses the OOS_MVC_ADConnectionString application setting.
        /// The rest of this layer passes OOSMVCDBConnString.ConnectionString, which comes from a
        /// different config entry.
        /// </summary>
        public OOSMVCDBDataDataContext() :
                base(global::OOSMVCDB.Properties.Settings.Default.OOS_MVC_ADConnectionString, mappingSource)
        {
            OnCreated();
        }

        public OOSMVCDBDataDataContext(string connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

        public OOSMVCDBDataDataContext(System.Data.IDbConnection connection) :
                base(connection, mappingSource)
        {
            OnCreated();
        }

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
        /// GetTable gives the tracked table for this context instance. Queries run only when they
        /// are enumerated, so the context must still be open at that point.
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

        public System.Data.Linq.Table<SystemUser> SystemUser
        {
            get
            {
                return this.GetTable<SystemUser>();
            }
        }

        public System.Data.Linq.Table<Tbl_CurrentUser> Tbl_CurrentUser
        {
            get
            {
                return this.GetTable<Tbl_CurrentUser>();
            }
        }

        public System.Data.Linq.Table<Tbl_UserLoginLog> Tbl_UserLoginLog
        {
            get
            {
                return this.GetTable<Tbl_UserLoginLog>();
            }
        }

        public System.Data.Linq.Table<NodeCategory> NodeCategory
        {
            get
            {
                return this.GetTable<NodeCategory>();
            }
        }

        public System.Data.Linq.Table<Category_Role> Category_Role
        {
            get
            {
                return this.GetTable<Category_Role>();
            }
        }

        public System.Data.Linq.Table<OOSFilePub> OOSFilePub
        {
            get
            {
                return this.GetTable<OOSFilePub>();
            }
        }

        public System.Data.Linq.Table<OOSFileActionLog> OOSFileActionLog
        {
            get
            {
                return this.GetTable<OOSFileActionLog>();
            }
        }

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
        /// One shared, empty-name args object is used for every PropertyChanging event. Listeners
        /// get no property name, only notice that something is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _RoleId;

        private string _Name;

        private System.Guid _RoleGroupId;

        private System.Nullable<System.DateTime> _CreatedOn;

        private System.Nullable<System.DateTime> _ModifiedOn;

        private System.Nullable<System.Guid> _CreatedBy;

        private System.Nullable<System.Guid> _ModifiedBy;

        private System.Nullable<bool> _IsDisabled;

        private string _DisabledReason;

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

        public RoleBase()
        {
            OnCreated();
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoleId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid RoleId
        {
            get
            {
                return this._RoleId;
            }
            set
            {
                // The setter acts only when the value really changes. This is what stops LINQ to
                // SQL change tracking from marking the row dirty when the same value is assigned
                // again.
                if ((this._RoleId != value))
                {
                    this.OnRoleIdChanging(value);
                    // The Changing event must fire before the field is written, so that the change
                    // tracker can snapshot the original values before the edit.
                    this.SendPropertyChanging();
                    this._RoleId = value;
                    this.SendPropertyChanged("RoleId");
                    this.OnRoleIdChanged();
                }
            }
        }

        /// <summary>
        /// CanBeNull = false marks the column NOT NULL to LINQ to SQL. Submitting a null Name
        /// fails, and a value over 100 characters is rejected by the database.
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
        /// Both events are raised only when there are subscribers. The attached DataContext is one,
        /// and a detached entity raises nothing.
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.RoleGroup")]
    public partial class RoleGroup : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// Same shared empty args as RoleBase: PropertyChanging carries no property name.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private System.Guid _RoleGroupId;

        private string _Name;

        private System.Nullable<System.DateTime> _CreatedOn;

        private System.Nullable<System.DateTime> _ModifiedOn;

        private System.Nullable<System.Guid> _CreatedBy;

        private System.Nullable<System.Guid> _ModifiedBy;

        /// <summary>
        /// A nullable self-reference to another RoleGroup. Null marks a top-level group. The
        /// mapping declares no association, so no cycle check is done here.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RoleGroupId", DbType = "UniqueIdentifier NOT NULL", IsPrimaryKey = true)]
        public System.Guid RoleGroupId
        {
            get
            {
                return this._RoleGroupId;
            }
            set
            {
                // As in RoleBase, assigning an equal value raises no events and leaves the row
                // unchanged for SubmitChanges.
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
        /// Limited to 160 characters, unlike RoleBase.Name at 100. The length limit is enforced by
        /// the database, not by this setter.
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
