/*
 * Hosts a COM ActiveX control in Windows Forms through AxHost and exposes its properties, two
 * methods and two events as .NET members. AxHost creates the control from the class ID,
 * AttachInterfaces stores its interface in ocx, and CreateSink connects an event multicaster to
 * the control's event interface so callbacks reach the Raise methods and then the subscribed
 * delegates. Almost every member forwards to ocx and throws InvalidActiveXStateException while ocx
 * is null, so they work only after the control has been created; Enabled instead falls back to the
 * base control's state.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.ComponentModel;
namespace AxBrisaNia
{
      /// <summary>
      /// This GUID matches the string passed to the base constructor, which AxHost uses to create
      /// the COM object.
      /// </summary>
      [ClsidAttribute("{12e354d1-fd3e-4aed-85a5-ce10679383c6}")]
      [DesignTimeVisible(true)]
      [DefaultEvent("OnFlashCallData")]
      public class AxClrflashplay : AxHost
      {
            /// <summary>
            /// Interface of the hosted COM object; null until AttachInterfaces succeeds, and each
            /// forwarding member checks it before use.
            /// </summary>
            private BrisaNia.Ilrflashplay ocx;
            /// <summary>
            /// Sink object and connection handle set by CreateSink; DetachSink later disconnects
            /// through the cookie.
            /// </summary>
            private AxClrflashplayEventMulticaster eventMulticaster;
            private AxHost.ConnectionPointCookie cookie;
            /// <summary>
            /// Backing delegate lists for the two events; each stays null while nothing is
            /// subscribed.
            /// </summary>
            private _IlrflashplayEvents_OnFlashCallDataEventHandler onFlashCallDataEvent;
            private _IlrflashplayEvents_OnChangeFlashStateEventHandler onChangeFlashStateEvent;

            /// <summary>
            /// Only records the class ID here; the COM object does not exist yet, so ocx is still
            /// null after construction.
            /// </summary>
            public AxClrflashplay()
                  : base("12e354d1-fd3e-4aed-85a5-ce10679383c6")
            {
            }

            /// <summary>
            /// Negative dispatch IDs such as -500, -514 and -524 are standard OLE stock property
            /// IDs rather than control-specific ones.
            /// </summary>
            [DispId(-500)]
            [Bindable(BindableSupport.Yes)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual bool CtlAutoSize
            {
                  // Reading this before the control exists throws InvalidActiveXStateException
                  // tagged as a PropertyGet.
                  get => this.ocx == null ? throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet) : this.ocx.AutoSize;
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.AutoSize = value; }
            }

            [Browsable(true)]
            [DispId(-514)]
            [Bindable(BindableSupport.Yes)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public override bool Enabled
            {
                  // Falls back to base.Enabled when there is no control or PropsValid returns
                  // false, so early reads return a value instead of throwing.
                  get => this.ocx == null || !this.PropsValid() ? base.Enabled : this.ocx.Enabled;
                  // The base state is updated first, so Windows Forms keeps the value even without
                  // a control; forwarding is skipped rather than throwing.
                  set { base.Enabled = value; if (this.ocx == null) return; this.ocx.Enabled = value; }
            }

            [DispId(-524)]
            [Bindable(BindableSupport.Yes)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual bool Valid
            {
                  get => this.ocx == null ? throw new AxHost.InvalidActiveXStateException("Valid", AxHost.ActiveXInvokeKind.PropertyGet) : this.ocx.Valid;
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("Valid", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.Valid = value; }
            }

            /// <summary>
            /// These string properties have only setters, so values written through the wrapper
            /// cannot be read back through it.
            /// </summary>
            [DispId(2)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual string FlashMovieFile
            {
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("FlashMovieFile", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.FlashMovieFile = value; }
            }

            [DispId(3)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual string playpars
            {
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("playpars", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.playpars = value; }
            }

            [DispId(4)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual string StudentNO
            {
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("StudentNO", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.StudentNO = value; }
            }

            [DispId(5)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual string CardNO
            {
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("CardNO", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.CardNO = value; }
            }

            [DispId(6)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual string CWID
            {
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("CWID", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.CWID = value; }
            }

            [DispId(7)]
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual string marks
            {
                  set { if (this.ocx == null) throw new AxHost.InvalidActiveXStateException("marks", AxHost.ActiveXInvokeKind.PropertySet); this.ocx.marks = value; }
            }

            /// <summary>
            /// Read-only, and its dispatch ID 8 differs from marks (7), so the two are separate COM
            /// members.
            /// </summary>
            [DispId(8)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual string Markss => this.ocx == null ? throw new AxHost.InvalidActiveXStateException("Markss", AxHost.ActiveXInvokeKind.PropertyGet) : this.ocx.Markss;

            public event _IlrflashplayEvents_OnFlashCallDataEventHandler OnFlashCallData
            {
                  // Synchronized on an instance accessor locks on this object, so concurrent
                  // subscribe and unsubscribe calls cannot lose a handler.
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  add => this.onFlashCallDataEvent += value;
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  remove => this.onFlashCallDataEvent -= value;
            }

            public event _IlrflashplayEvents_OnChangeFlashStateEventHandler OnChangeFlashState
            {
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  add => this.onChangeFlashStateEvent += value;
                  [MethodImpl(MethodImplOptions.Synchronized)]
                  remove => this.onChangeFlashStateEvent -= value;
            }

            public virtual void StartPlay()
            {
                  if (this.ocx == null) throw new AxHost.InvalidActiveXStateException(nameof(StartPlay), AxHost.ActiveXInvokeKind.MethodInvoke);
                  this.ocx.StartPlay();
            }

            /// <summary>
            /// The string is passed to the control unchanged; the wrapper does no checking or
            /// encoding.
            /// </summary>
            public virtual void CallFlashFunction(string parval)
            {
                  if (this.ocx == null) throw new AxHost.InvalidActiveXStateException(nameof(CallFlashFunction), AxHost.ActiveXInvokeKind.MethodInvoke);
                  this.ocx.CallFlashFunction(parval);
            }

            /// <summary>
            /// AxHost calls this once the control exists; the multicaster receives this wrapper so
            /// it can reach the Raise methods. Any exception here is caught, and the events then
            /// never fire.
            /// </summary>
            protected override void CreateSink()
            {
                  try
                  {
                        this.eventMulticaster = new AxClrflashplayEventMulticaster(this);
                        this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(BrisaNia._IlrflashplayEvents));
                  }
                  catch (Exception ex)
                  {
                  }
            }

            /// <summary>
            /// If CreateSink never set cookie, the resulting exception is caught here, as is any
            /// failure from Disconnect.
            /// </summary>
            protected override void DetachSink()
            {
                  try
                  {
                        this.cookie.Disconnect();
                  }
                  catch (Exception ex)
                  {
                  }
            }

            /// <summary>
            /// GetOcx returns the underlying COM object; if the cast to Ilrflashplay fails, ocx
            /// stays null and later member calls throw InvalidActiveXStateException.
            /// </summary>
            protected override void AttachInterfaces()
            {
                  try
                  {
                        this.ocx = (BrisaNia.Ilrflashplay)this.GetOcx();
                  }
                  catch (Exception ex)
                  {
                  }
            }

            /// <summary>
            /// Does nothing without subscribers; otherwise it calls each handler in subscription
            /// order with the sender and arguments unchanged.
            /// </summary>
            internal void RaiseOnOnFlashCallData(object sender, _IlrflashplayEvents_OnFlashCallDataEvent e)
            {
                  if (this.onFlashCallDataEvent == null)
                        return;
                  this.onFlashCallDataEvent(sender, e);
            }

            internal void RaiseOnOnChangeFlashState(object sender, _IlrflashplayEvents_OnChangeFlashStateEvent e)
            {
                  if (this.onChangeFlashStateEvent == null)
                        return;
                  this.onChangeFlashStateEvent(sender, e);
            }
      }

      /// <summary>
      /// Carries the three strings passed with OnFlashCallData; the fields are public and writable,
      /// so one handler's change is seen by later handlers.
      /// </summary>
      public class _IlrflashplayEvents_OnFlashCallDataEvent
      {
            public string commands;
            public string farg;
            public string encode;

            public _IlrflashplayEvents_OnFlashCallDataEvent(string commands, string farg, string encode)
            {
                  this.commands = commands;
                  this.farg = farg;
                  this.encode = encode;
            }
      }

      /// <summary>
      /// Holds the integer state passed with OnChangeFlashState; this code assigns no meaning to
      /// its values.
      /// </summary>
      public class _IlrflashplayEvents_OnChangeFlashStateEvent
      {
            public int statevalue;

            public _IlrflashplayEvents_OnChangeFlashStateEvent(int statevalue) => this.statevalue = statevalue;
      }

      /// <summary>
      /// Handler signatures use the custom argument classes above rather than EventArgs.
      /// </summary>
      public delegate void _IlrflashplayEvents_OnChangeFlashStateEventHandler(object sender, _IlrflashplayEvents_OnChangeFlashStateEvent e);

      public delegate void _IlrflashplayEvents_OnFlashCallDataEventHandler(object sender, _IlrflashplayEvents_OnFlashCallDataEvent e);
}
