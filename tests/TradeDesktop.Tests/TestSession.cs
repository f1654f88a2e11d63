/*
 * Shared helpers for every test class: logging in, running SQL through the site's common service,
 * and reaching private fields and methods of forms by reflection. LoginAs must run first, since
 * Query, Scalar and the forms all go through ClientApplicationManager.Instance and its factory.
 * Open and OpenForm pump the message queue so forms opened by handlers appear in
 * Application.OpenForms, and CloseAll disposes them between tests. Parallel runs are disabled for
 * the assembly because all tests share that one login and the one set of open forms.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Veldazo.Tests
{
    /// <summary>
    /// Logs in to the running stand-in server through ClientApplicationManager and WSServiceFactory as
    /// Program does, and reaches the forms' private controls and handlers.
    /// </summary>
    public static class TestSession
    {
        /// <summary>
        /// The site and database come from environment variables, with a local site as default.
        /// </summary>
        public static readonly string Site = Environment.GetEnvironmentVariable("VELDAZO_SITE") ?? "http://127.0.0.1:8085";
        public static readonly string Database = Environment.GetEnvironmentVariable("VELDAZO_DATABASE") ?? "";

        /// <summary>
        /// Sets a new factory before each login, so calling it again inside a test switches user.
        /// </summary>
        public static void LoginAs(string userCode, string password)
        {
            WSServiceFactory factory = new WSServiceFactory();
            factory.SetURLFromHostSite(Site);
            ClientApplicationManager.Instance.Factory = factory;
            ClientApplicationManager.Instance.Login(userCode, HelperSecurity.Encrypt(password), "", "", "", Database);
        }

        public static DataTable Query(string sql)
        {
            return ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql);
        }

        public static object Scalar(string sql)
        {
            // First column of the first row; throws when the query returns no rows.
            return Query(sql).Rows[0][0];
        }

        /// <summary>
        /// The cast throws if the field holds a value of another type.
        /// </summary>
        public static T Field<T>(object target, string name)
        {
            return (T)FindField(target.GetType(), name).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            FindField(target.GetType(), name).SetValue(target, value);
        }

        /// <summary>
        /// Walks from the runtime type up through its bases, one level at a time with DeclaredOnly,
        /// so private methods of a base form are found; the first match by name wins.
        /// </summary>
        public static object Call(object target, string method, params object[] arguments)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);

                if (info != null)
                {
                    try
                    {
                        return info.Invoke(info.IsStatic ? null : target, arguments);
                    }
                    catch (TargetInvocationException e)
                    {
                        // Rethrows the handler's own exception instead of the reflection wrapper,
                        // so Assert.Throws and the tests see its real type and message.
                        throw e.InnerException;
                    }
                }
            }

            throw new MissingMethodException(target.GetType().Name, method);
        }

        /// <summary>
        /// Shows the form so that its Load handler runs, as the main window does.
        /// </summary>
        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// The open form of that type that the form under test opened.
        /// </summary>
        public static T OpenForm<T>() where T : Form
        {
            // Pumps pending messages first so a form opened by the last handler is listed.
            Application.DoEvents();

            foreach (Form form in Application.OpenForms)
            {
                if (form is T)
                {
                    return (T)form;
                }
            }

            throw new Exception(typeof(T).Name + " is not open");
        }

        public static void CloseAll()
        {
            // Runs backwards because disposing a form removes it from OpenForms and shifts the
            // indexes after it.
            for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
            {
                Application.OpenForms[i].Dispose();
            }
        }

        /// <summary>
        /// Same base-type walk as Call, for fields.
        /// </summary>
        private static FieldInfo FindField(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);

                if (info != null)
                {
                    return info;
                }
            }

            throw new MissingFieldException(name);
        }
    }
}
