/*
 * Presents the graphics overlay's Gview panel model to the view. The flip and four arrow commands
 * call the panel's function of the same name with a modifier-key mask. The screen-coordinates
 * command is made by Module1.NewModelCommand instead. Cube size and scale are read from the model
 * on each get. CubeViewportSize and ArrowPadding are derived from them, and RaisePropertyChanged
 * passes a change of an input on to the derived name. Each command is paired with a destroyer
 * registered on the base, which clears the field, raises the change and disposes the command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Windows.Input;
using QuameFen.MVVM;
using ManagedUI.Interop;

namespace MCCore.ViewModels.GraphicsOverlay
{
	public class GviewOverlayPanelViewModel : NativeBoundViewModel
	{
		#region Constructors

		/// <summary>
		/// Made over the overlay's Gview panel: the arrow and flip commands run the panel's function
		/// of their name with the modifier keys held, and the screen coordinates go to the panel.
		/// </summary>
		public unsafe GviewOverlayPanelViewModel(IGviewOverlayPanel* pNativeModel)
			: base(pNativeModel)
		{
			// One pixel per unit until the view tells its own scale.
			m_DpiScale = 1.0;
			// Each command's destroyer is registered right after the command is made.
			// RegisterPropertyDestroyer skips a destroyer that is already registered, so each
			// command keeps exactly one destroyer.
			m_FlipRotateCommand = NewKeyedCommand("FlipRotate");
			RegisterPropertyDestroyer(DestroyFlipRotateCommandProperty);
			m_ArrowUpCommand = NewKeyedCommand("ArrowUp");
			RegisterPropertyDestroyer(DestroyArrowUpCommandProperty);
			m_ArrowDownCommand = NewKeyedCommand("ArrowDown");
			RegisterPropertyDestroyer(DestroyArrowDownCommandProperty);
			m_ArrowLeftCommand = NewKeyedCommand("ArrowLeft");
			RegisterPropertyDestroyer(DestroyArrowLeftCommandProperty);
			m_ArrowRightCommand = NewKeyedCommand("ArrowRight");
			RegisterPropertyDestroyer(DestroyArrowRightCommandProperty);
			// Built with Module1.NewModelCommand rather than NewKeyedCommand, so no modifier mask
			// is captured for this command.
			m_ScreenCoordinatesUpdatedCommand = Module1.NewModelCommand(RawNativeModel, "ScreenCoordinatesUpdated");
			RegisterPropertyDestroyer(DestroyScreenCoordinatesUpdatedCommandProperty);
		}

		/// <summary>
		/// A command that hands the panel's function the modifier keys: the mask it is given as its
		/// parameter, else the keys held now.
		/// </summary>
		private unsafe ICommand NewKeyedCommand(String function)
		{
			// Only a boxed Byte counts as a mask. A parameter of 4 boxed as Int32, or a null
			// parameter, falls back to the keys held when the command runs. The lambda captures
			// function, so each command calls its own panel function.
			return new RelayCommand(parameter => Module1.InvokeModel(RawNativeModel, function, parameter is Byte keys ? keys : CaptureModifierKeys()));
		}

		#endregion

		#region Destroyer implementation

		public enum ScreenCoordinate : int
		{
			CubeCenter = 0,
			GviewTextOrigin = 1,
		}

		private Boolean m_IsDisposed;

		private ICommand m_FlipRotateCommand;

		/// <summary>
		/// The field is cleared before PropertyChanged is raised, so a binding that re-reads the
		/// property gets null rather than a command about to be disposed. The old command is
		/// disposed only if it implements IDisposable. The destroyers below use the same order.
		/// </summary>
		private void DestroyFlipRotateCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand flipRotateCommand = m_FlipRotateCommand;

			m_FlipRotateCommand = null;

			RaisePropertyChanged("FlipRotateCommand");

			if (flipRotateCommand as IDisposable != null)
			{
				(flipRotateCommand as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		private ICommand m_ArrowUpCommand;

		private void DestroyArrowUpCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand arrowUpCommand = m_ArrowUpCommand;

			m_ArrowUpCommand = null;

			RaisePropertyChanged("ArrowUpCommand");

			if (arrowUpCommand as IDisposable != null)
			{
				(arrowUpCommand as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		private ICommand m_ArrowDownCommand;

		private void DestroyArrowDownCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand arrowDownCommand = m_ArrowDownCommand;

			m_ArrowDownCommand = null;

			RaisePropertyChanged("ArrowDownCommand");

			if (arrowDownCommand as IDisposable != null)
			{
				(arrowDownCommand as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		private ICommand m_ArrowLeftCommand;

		private void DestroyArrowLeftCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand arrowLeftCommand = m_ArrowLeftCommand;

			m_ArrowLeftCommand = null;

			RaisePropertyChanged("ArrowLeftCommand");

			if (arrowLeftCommand as IDisposable != null)
			{
				(arrowLeftCommand as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		private ICommand m_ArrowRightCommand;

		private void DestroyArrowRightCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand arrowRightCommand = m_ArrowRightCommand;

			m_ArrowRightCommand = null;

			RaisePropertyChanged("ArrowRightCommand");

			if (arrowRightCommand as IDisposable != null)
			{
				(arrowRightCommand as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		private ICommand m_ScreenCoordinatesUpdatedCommand;

		private void DestroyScreenCoordinatesUpdatedCommandProperty()
		{
			m_InPropertyDestroyer = true;

			ICommand screenCoordinatesUpdatedCommand = m_ScreenCoordinatesUpdatedCommand;

			m_ScreenCoordinatesUpdatedCommand = null;

			RaisePropertyChanged("ScreenCoordinatesUpdatedCommand");

			if (screenCoordinatesUpdatedCommand as IDisposable != null)
			{
				(screenCoordinatesUpdatedCommand as IDisposable).Dispose();
			}

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Divisor for CubeViewportSize. It starts at 1.0 in the constructor and changes only
		/// through DpiScale.
		/// </summary>
		private Double m_DpiScale;

		#endregion

		#region Public Properties

		[DisplayName("FlipRotateCommand")]
		public ICommand FlipRotateCommand
		{
			get
			{
				return m_FlipRotateCommand;
			}
		}

		[DisplayName("ArrowUpCommand")]
		public ICommand ArrowUpCommand
		{
			get
			{
				return m_ArrowUpCommand;
			}
		}

		[DisplayName("ArrowDownCommand")]
		public ICommand ArrowDownCommand
		{
			get
			{
				return m_ArrowDownCommand;
			}
		}

		[DisplayName("ArrowLeftCommand")]
		public ICommand ArrowLeftCommand
		{
			get
			{
				return m_ArrowLeftCommand;
			}
		}

		[DisplayName("ArrowRightCommand")]
		public ICommand ArrowRightCommand
		{
			get
			{
				return m_ArrowRightCommand;
			}
		}

		[DisplayName("ScreenCoordinatesUpdatedCommand")]
		public ICommand ScreenCoordinatesUpdatedCommand
		{
			get
			{
				return m_ScreenCoordinatesUpdatedCommand;
			}
		}

		public Double DpiScale
		{
			get
			{
				return m_DpiScale;
			}
			set
			{
				// Setting an equal value raises nothing, so re-setting the same scale does not
				// trigger a CubeViewportSize change either.
				if (m_DpiScale != value)
				{
					m_DpiScale = value;
					RaisePropertyChanged("DpiScale");
				}
			}
		}

		/// <summary>
		/// The view cube's size in the host's pixels.
		/// </summary>
		public unsafe Double CubeSize
		{
			// Read from the model on every get. A binding picks up a new value when CubeSize is
			// raised.
			get { return Module1.GetModelValue<Double>(RawNativeModel, "CubeSize"); }
		}

		public unsafe Double CubeScale
		{
			get { return Module1.GetModelValue<Double>(RawNativeModel, "CubeScale"); }
		}

		/// <summary>
		/// The room the cube takes in the view: its pixels in the view's units.
		/// </summary>
		public Double CubeViewportSize
		{
			// For example, CubeSize 150 with DpiScale 1.5 gives 100. Because this is a Double
			// division, a DpiScale of 0 yields infinity or NaN rather than throwing.
			get { return CubeSize / m_DpiScale; }
		}

		/// <summary>
		/// The arrows' padding around the cube: the panel's padding at the cube's scale.
		/// </summary>
		public unsafe Double ArrowPadding
		{
			// For example, a model padding of 10 at CubeScale 1.5 gives 15.
			get { return Module1.GetModelValue<Double>(RawNativeModel, "ArrowPadding") * CubeScale; }
		}

		#endregion

		#region Base Overrides

		public override void RaisePropertyChanged(String propertyName)
		{
			// The base raises the name itself first, and the derived names follow.
			base.RaisePropertyChanged(propertyName);

			// The recursion stops after one level, because CubeViewportSize and ArrowPadding match
			// no case.
			switch(propertyName)
			{
				case "CubeSize":
				case "DpiScale":
					RaisePropertyChanged("CubeViewportSize");
					break;
				case "CubeScale":
					RaisePropertyChanged("ArrowPadding");
					break;
			}
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(Boolean disposing)
		{
			if (disposing)
			{
				try
				{
					// Only records the first disposing call. This class has no resource of its own
					// to free here.
					if (! m_IsDisposed)
					{
						m_IsDisposed = true;

					}
				}
				finally
				{
					// In a finally block, so base.Dispose(true) still runs if the block above
					// throws.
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
					// The finalizer path has no work of its own and only forwards to the base.
					base.Dispose(false);
				}
			}
		}

		#endregion

		private Byte CaptureModifierKeys()
		{
			// Maps modifier flags to bits of the mask passed to the model. A flag not listed here,
			// such as ModifierKeys.Windows, adds nothing.
			Dictionary<ModifierKeys, Byte> modifierMasks = new Dictionary<ModifierKeys, Byte>()
			{
				{ ModifierKeys.None, 0 },
				{ ModifierKeys.Control, 8 },
				{ ModifierKeys.Shift, 4 },
				{ ModifierKeys.Alt, 32 },
			};
			Byte result = 0;
			ModifierKeys capturedModifiers = System.Windows.Input.Keyboard.Modifiers;
			// Walks every ModifierKeys value and ORs in the bit for each one held now. None passes
			// the test on every call, since 0 & x is 0, but it maps to 0 and changes nothing. With
			// Control and Shift held, the result is 8 | 4 = 12.
			foreach (ModifierKeys modifier in Enum.GetValues(typeof(ModifierKeys)))
			{
				if ((modifier & capturedModifiers) == modifier)
				{
					Byte modifierKey = 0;
					if (modifierMasks.TryGetValue(modifier, out modifierKey))
					{
						result = (Byte)(modifierKey | result);
					}
				}
			}
			GC.KeepAlive(this);
			return result;
		}
	}

}
