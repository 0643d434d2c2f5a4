#pragma warning disable 1591

namespace MCCore.ViewModels.MyDorriria
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ConstrainedExecution;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Runtime.Versioning;
    using System.Windows;    
    using System.Windows.Media;
    using ManagedUI.Interop;

    public partial class MyDorririaUserViewModel : UserViewModelBase
    {
        public unsafe MyDorririaUserViewModel(IMyDorririaUser* pNativeModel)
            : base(pNativeModel)
        {
        }

        public string EmailAddress
        {
            get
            {
                return this.m_EmailAddress;
            }
            set
            {
                if (this.m_EmailAddress != value)
                {
                    this.m_EmailAddress = value;
                    this.RaisePropertyChanged("EmailAddress");
                }
            }
        }

        /// <summary>
        /// IsLinked follows the affiliation, so it is raised with it.
        /// </summary>
        public UserAffiliation AffiliatedWith
        {
            get
            {
                return this.m_AffiliatedWith;
            }
            set
            {
                if (this.m_AffiliatedWith != value)
                {
                    this.m_AffiliatedWith = value;
                    this.RaisePropertyChanged("AffiliatedWith");
                    this.RaisePropertyChanged("IsLinked");
                }
            }
        }

        public string ResellerName
        {
            get
            {
                return this.m_ResellerName;
            }
            set
            {
                if (this.m_ResellerName != value)
                {
                    this.m_ResellerName = value;
                    this.RaisePropertyChanged("ResellerName");
                    this.RaisePropertyChanged("HasResellerName");
                }
            }
        }

        /// <summary>
        /// Changes are detected by reference, so assigning the same image instance again raises no
        /// notification.
        /// </summary>
        public System.Windows.Media.ImageSource Avatar
        {
            get
            {
                return this.m_Avatar;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_Avatar, value))
                {
                    this.m_Avatar = value;
                    this.RaisePropertyChanged("Avatar");
                }
            }
        }

        /// <summary>
        /// The expiry is held as a boxed ValueType. ReferenceEquals compares boxes, so assigning an
        /// equal value in a new box still raises a change, and only the same box or null twice is
        /// skipped.
        /// </summary>
        public System.ValueType LinkExpirationDate
        {
            get
            {
                return this.m_LinkExpirationDate;
            }
            set
            {
                if (!object.ReferenceEquals(this.m_LinkExpirationDate, value))
                {
                    this.m_LinkExpirationDate = value;
                    this.RaisePropertyChanged("LinkExpirationDate");
                }
            }
        }

        /// <summary>
        /// True only for the Customer affiliation; Reseller, Partner, Other and None all report as
        /// not linked.
        /// </summary>
        public bool IsLinked
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return this.AffiliatedWith == UserAffiliation.Customer; }
        }

        /// <summary>
        /// Both a null and an empty reseller name count as having no name.
        /// </summary>
        public bool HasResellerName
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool hasResellerName = !string.IsNullOrEmpty(this.ResellerName); GC.KeepAlive(this); return hasResellerName; }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }

        private bool m_IsDisposed;

        private ImageSource m_Avatar;

        private ValueType m_LinkExpirationDate;

        private string m_EmailAddress;

        private UserAffiliation m_AffiliatedWith;

        private string m_ResellerName;

        #region MyDorririaUserViewModel.cs api extension
        /// <summary>
        /// Represents the main classification of who is associated with a Dorriria user account (e.g. Customer)
        /// </summary>
        public enum UserAffiliation : int
        {
            /// <summary>
            /// Represents an empty value
            /// </summary>
            None = 0,
            /// <summary>
            /// Represents the Customer classification
            /// </summary>
            Customer = 1,
            /// <summary>
            /// Represents the Reseller classification
            /// </summary>
            Reseller = 2,
            /// <summary>
            /// Represents the Partner classification
            /// </summary>
            Partner = 3,
            /// <summary>
            /// Represents Others
            /// </summary>
            Other = 4,
        }
        #endregion MyDorririaUserViewModel.cs api extension    
    }

}

#pragma warning restore 1591
