namespace AxBrisaNia
{
    /// <summary>
    /// Base class to provide multicasting (and sourcing) for an ActiveX control's connectable events.
    /// AxHost.ConnectionPointCookie or AxHost.ConnectionPoint can be used to hook up events.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxClrflashplayEventMulticaster : BrisaNia._IlrflashplayEvents
    {
        private AxClrflashplay parent;

        /// <summary>
        /// The parent is not checked here; a null parent fails only when the first event arrives.
        /// </summary>
        public AxClrflashplayEventMulticaster(AxClrflashplay parent)
        {
            this.parent = parent;
        }
        public virtual void OnFlashCallData(string commands, string farg, string encode)
        {
            _IlrflashplayEvents_OnFlashCallDataEvent eventArgs = new _IlrflashplayEvents_OnFlashCallDataEvent(commands, farg, encode);
            // The wrapper is passed as sender, so host handlers see the control rather than this
            // multicaster.
            parent.RaiseOnOnFlashCallData(parent, eventArgs);
        }

        public virtual void OnChangeFlashState(int statevalue)
        {
            // The state value is passed through unchanged.
            _IlrflashplayEvents_OnChangeFlashStateEvent eventArgs = new _IlrflashplayEvents_OnChangeFlashStateEvent(statevalue);
            parent.RaiseOnOnChangeFlashState(parent, eventArgs);
        }

    }
}
