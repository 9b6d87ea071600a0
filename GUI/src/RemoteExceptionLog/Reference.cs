#pragma warning disable 1591

namespace GUI.RemoteExceptionLog {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.4927")]
    public delegate void SubmitExceptionCompletedEventHandler(object sender, SubmitExceptionCompletedEventArgs e);
}

#pragma warning restore 1591
