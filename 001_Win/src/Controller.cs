/*
 * Keeps at most one registered form per form type in a static dictionary, so repeated requests for
 * a type bring the existing window forward instead of opening a copy. The generic ShowForm and
 * GetInstance build missing forms by type name through reflection, and they replace entries whose
 * form has been disposed. The non-generic ShowForm overloads only show forms that the caller has
 * already built and never register them. SetShowInTaskbar reaches only the registered forms.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Win
{
    public class Controller
    {
        /// <summary>
        /// Entries can still hold disposed forms until the next request for that type replaces
        /// them.
        /// </summary>
        private static Dictionary<Type, Form> _forms;
        
        static Controller()
        {
            _forms = new Dictionary<Type, Form>();
        }
        
        #region Methods
        public static void ShowForm<T>() where T : Form
        {
            // A live cached form is shown, restored from minimized or maximized, and activated.
            if (_forms.ContainsKey(typeof(T)) && !_forms[typeof(T)].IsDisposed)
            {
                _forms[typeof(T)].Show();
                _forms[typeof(T)].WindowState = FormWindowState.Normal;
                _forms[typeof(T)].Activate();
            }
            else
            {
                if (_forms.ContainsKey(typeof(T)))
                {
                    _forms.Remove(typeof(T));
                }
                // CreateInstance with a type name uses the parameterless constructor, so forms
                // that need arguments are shown through the ShowForm(Form) overloads.
                T frm = (T)Assembly.GetCallingAssembly().CreateInstance(typeof(T).FullName);
                if (frm != null && !frm.IsDisposed)
                {
                    _forms.Add(typeof(T), frm);
                    frm.Show();
                }
            }
        }

        /// <summary>
        /// The form is not stored in _forms, so SetShowInTaskbar will not change it later. A null
        /// or disposed form returns null.
        /// </summary>
        public static Form ShowForm(Form form)
        {
            if (form == null || form.IsDisposed)
            {
                return null;
            }
            form.Show();

            form.WindowState = FormWindowState.Normal;
            form.Activate();
            return form;
        }

        public static Form ShowForm(Form form, Form owner)
        {
            if (form == null || form.IsDisposed)
            {
                return null;
            }
            form.Show();
            form.WindowState = FormWindowState.Normal;
            form.Activate();
            form.Owner = owner;
            return form;
        }

        public static MainForm GetMainForm()
        {
            return GetInstance<MainForm>();
        }

        /// <summary>
        /// Disposed registered forms are skipped rather than touched.
        /// </summary>
        public static void SetShowInTaskbar(bool showInTaskbar)
        {
            foreach (KeyValuePair<Type, Form> value in _forms)
            {
                if (!value.Value.IsDisposed)
                {
                    value.Value.ShowInTaskbar = showInTaskbar;
                }
            }
        }

        /// <summary>
        /// Unlike ShowForm&lt;T&gt;, this returns the cached or new form without showing it.
        /// </summary>
        private static T GetInstance<T>() where T : Form
        {
            if (!_forms.ContainsKey(typeof(T)) || _forms[typeof(T)].IsDisposed)
            {
                // A disposed entry is replaced, not added a second time.
                T frm = (T)Assembly.GetCallingAssembly().CreateInstance(typeof(T).FullName);
                _forms[typeof(T)] = frm;
            }
            return (T)_forms[typeof(T)];
        }
        #endregion
    }
}
