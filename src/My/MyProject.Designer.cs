namespace wmTextEditor.My;

[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
[global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
internal sealed partial class MyProject
{
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal sealed class ThreadSafeObjectProvider<T>
        where T : new()
    {
        internal T GetInstance
        {
            get
            {
                if (string.IsNullOrEmpty(m_SlotName))
                {
                    var random = new global::System.Random();
                    m_SlotName = string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "{0}.Microsoft.VisualBasic.CompilerServices.ProjectData", random.Next());
                }

                var slot = global::System.Threading.Thread.GetNamedDataSlot(m_SlotName);
                var obj = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToGenericParameter<T>(global::System.Threading.Thread.GetData(slot));
                if (obj == null)
                {
                    obj = new T();
                    global::System.Threading.Thread.SetData(slot, obj);
                }

                return obj;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        private string m_SlotName;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public ThreadSafeObjectProvider()
        {
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
    internal sealed partial class MyForms
    {
        public frmMain m_frmMain;

        private static global::System.Collections.Hashtable m_FormBeingCreated;

        public frmMain frmMain
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                m_frmMain = Create__Instance__(m_frmMain);
                return m_frmMain;
            }
            [global::System.Diagnostics.DebuggerNonUserCode()]
            set
            {
                if (value == this.m_frmMain)
                    return;
                if (value is not null)
                    throw new global::System.ArgumentException("Property can only be set to Nothing");

                Dispose__Instance__(ref this.m_frmMain);
            }
        }

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private static T Create__Instance__<T>(T Instance)
            where T : global::System.Windows.Forms.Form, new()
        {
            if (Instance is null)
            {
                if (m_FormBeingCreated is not null)
                {
                    if (m_FormBeingCreated.ContainsKey(typeof(T)))
                    {
                        throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                    }
                }
                else
                {
                    m_FormBeingCreated = new global::System.Collections.Hashtable();
                }

                m_FormBeingCreated.Add(typeof(T), null);
                try
                {
                    return new T();
                }
                catch (global::System.Reflection.TargetInvocationException ex) when (ex.InnerException is not null)
                {
                    global::System.String message = global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message);
                    throw new global::System.InvalidOperationException(message, ex.InnerException);
                }
                finally
                {
                    m_FormBeingCreated.Remove(typeof(T));
                }
            }

            return Instance;
        }

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void Dispose__Instance__<T>(ref T instance)
            where T : global::System.Windows.Forms.Form
        {
            instance.Dispose();
            instance = null;
        }

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyForms()
            : base()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        internal new global::System.Type GetType()
        {
            return typeof(MyForms);
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override string ToString()
        {
            return base.ToString();
        }
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
    internal sealed class MyWebServices
    {
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public override bool Equals(object o)
        {
            return base.Equals(o);
        }

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        internal new global::System.Type GetType()
        {
            return typeof(MyWebServices);
        }

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override string ToString()
        {
            return base.ToString();
        }

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private static T Create__Instance__<T>(T instance)
            where T : new()
            => instance ?? new T();

        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        private void Dispose__Instance__<T>(ref T instance)
            => instance = default;

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        public MyWebServices()
            : base()
        {
        }
    }

    private static global::wmTextEditor.My.MyProject.ThreadSafeObjectProvider<global::wmTextEditor.My.MyProject.MyForms> m_MyFormsObjectProvider = new global::wmTextEditor.My.MyProject.ThreadSafeObjectProvider<global::wmTextEditor.My.MyProject.MyForms>();

    internal static global::wmTextEditor.My.MyProject.MyForms Forms
    {
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        get
        {
            return m_MyFormsObjectProvider.GetInstance;
        }
    }

    private readonly static global::wmTextEditor.My.MyProject.ThreadSafeObjectProvider<global::wmTextEditor.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new global::wmTextEditor.My.MyProject.ThreadSafeObjectProvider<global::wmTextEditor.My.MyProject.MyWebServices>();

    internal static global::wmTextEditor.My.MyProject.MyWebServices WebServices
    {
        [global::System.Diagnostics.DebuggerHiddenAttribute()]
        get
        {
            return m_MyWebServicesObjectProvider.GetInstance;
        }
    }
}
