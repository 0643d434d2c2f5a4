/*
 * Defines a WPF user control whose constructor only loads its XAML, plus a nested ViewModel that
 * exposes account, license, user and linking data for binding. Every property is computed when
 * read and returns a fixed value, except the expiration dates, which come from the current clock.
 * Nothing is cached: User and Avatar build new objects on each access.
 */
namespace BridaNix.UI.MyDorriria {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Controls.Primitives;
	using System.Windows.Media;
	using System.Windows.Threading;
	using ManagedUI;

	/// <summary>
	/// Interaction logic for MyDorririaManagerView.xaml
	/// </summary>
	public partial class MyDorririaManagerView : UserControl {
		public class ViewModel {
			public bool IsSubscription {
				get { return true; }
			}
			public bool HasMaintenance {
				get { return true; }
			}
			public bool HasMaintenanceExpired {
				get { return false; }
			}
			public DateTime MaintenanceExpirationDate {
				// The value is computed from the clock each time it is read, so it moves forward
				// with time. For example, read at noon on day D, it gives D plus 365 days plus 9.6
				// hours, since 0.4 of a day is 9.6 hours.
				get { return DateTime.Now + TimeSpan.FromDays (365.4); }
			}
			public DateTime LicenseExpirationDate {
				get { return DateTime.Now + TimeSpan.FromDays (365.4); }
			}

			public class UserViewModel {
				public UserAffiliation AffiliatedWith {
					get { return UserAffiliation.Customer; }
				}
				public bool IsLinked {
					get { return true; }
				}
				public bool HasResellerName {
					// Derived from ResellerName rather than stored, so it is true exactly when
					// that property returns a non-empty string. With the current value, it is
					// true.
					get { return !string.IsNullOrEmpty (ResellerName); }
				}
				public DateTime LinkExpirationDate {
					get { return DateTime.Now + TimeSpan.FromDays (365.4); }
				}
				public DrawingImage Avatar {
					// Builds a new 10 by 10 purple square on every read, so each binding gets its
					// own DrawingImage instead of a shared one.
					get {
						return new DrawingImage () {
							Drawing = new GeometryDrawing () {
								Brush = Brushes.Purple,
								Geometry = new RectangleGeometry (new Rect (new Point (0, 0), new Size (10, 10))),
							},
						};
					}
				}
				public string UserName {
					get { return "Test.User"; }
				}
				public string FirstName {
					get { return "Test FirstName"; }
				}
				public string LastName {
					get { return "Test LastName WithinsanelylongnamethatIcan'tbelieveisthislongcanyouIsurecant"; }
				}
				public string CompanyName {
					get { return "Test Company"; }
				}
				public string ResellerName {
					get { return "Test Channel Partner"; }
				}
				public string ResellerUrl {
					get { return "http://www.sample-dealer.example"; }
				}
				public string ResellerEmail {
					get { return "sales@sample-dealer.example"; }
				}
				public string TechSupportEmail {
					get { return "support@sample-dealer.example"; }
				}
			}

			public UserViewModel User {
				// Returns a new instance on each read. The instances hold no state, so they report
				// the same values apart from the clock-based date.
				get { return new UserViewModel (); }
			}

			public bool IsLoggedIn {
				get { return true; }
			}
			public enum AccountInformationView { IndustrialEducational, Reseller, Partner, Evaluation, DemoHLE, Other, }
			public AccountInformationView ShowUserAs {
				get { return AccountInformationView.IndustrialEducational; }
			}
			public enum AccountLinkingView {
				NotLinked,
				Processing,
				Error,
				Success,
				Linked,
			}
			public AccountLinkingView LinkingState {
				get { return AccountLinkingView.NotLinked; }
			}
			public enum UserAffiliation {
				None,
				Customer,
				Reseller,
				Partner,
				Other,
			}
			public enum LinkingErrorCode {
				None,
				NoInternet,
				ServiceUnavailable,
				DuplicateLicense,
				LinkingSuspended,
				PiratedLicense,
			}
			/// <summary>
			/// Independent of LinkingState: each property returns its own constant, and no code
			/// here keeps the error and the linking state consistent.
			/// </summary>
			public LinkingErrorCode LinkingError {
				get { return LinkingErrorCode.DuplicateLicense; }
			}
			public enum UnlinkingErrorCode {
				None,
				NoInternet,
				ServiceUnavailable,
			}
			public UnlinkingErrorCode UnlinkingError {
				get { return UnlinkingErrorCode.NoInternet; }
			}
		}
		public MyDorririaManagerView () {
			this.InitializeComponent ();
		}
	}
}
