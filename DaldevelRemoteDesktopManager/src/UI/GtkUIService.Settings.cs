using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;
using Gtk;

namespace Daldevel.RemoteDesktopManager.UI
{
    /// <summary>
    /// The plain settings dialog: a tree of an object's settings and their values.
    /// </summary>
    public partial class GtkUIService
    {
        /// <summary>
        /// A two-column tree (setting, value) of the target's public read/write stored properties of simple types
        /// (text, numbers, yes/no, enum choices, Guid as text), each nested settings object a parent row of its own.
        /// Values are edited in place, password-like ones hidden. OK applies them (validate, when given, may refuse
        /// with a message, and the dialog stays; an empty message refuses without one); Cancel changes nothing. True
        /// on OK.
        /// </summary>
        public bool EditSettings(string title, object target, Func<string> validate = null)
        {
            MessageShown = true;

            // Setting, value as text and the index of the row's property in rows (-1 for a parent row).
            var store = new TreeStore(typeof(string), typeof(string), typeof(int));
            var rows = new List<(object Owner, PropertyInfo Property)>();
            AddSettingRows(store, TreeIter.Zero, target, rows, 0);
            using (var dialog = new Dialog(title, MainWindow, DialogFlags.Modal))
            {
                var view = new TreeView(store);
                view.AppendColumn("Setting", new CellRendererText(), "text", 0);

                // One renderer for every value: a list of the choices for yes/no and enums, a text box for the others.
                var value = new CellRendererCombo { TextColumn = 0, Model = new ListStore(typeof(string)) };
                var column = new TreeViewColumn { Title = "Value", Expand = true };
                column.PackStart(value, true);
                column.SetCellDataFunc(value, (TreeViewColumn c, CellRenderer cell, ITreeModel model, TreeIter iter) =>
                {
                    int index = (int)model.GetValue(iter, 2);
                    var text = (string)model.GetValue(iter, 1);
                    value.Editable = index >= 0;
                    value.HasEntry = index >= 0 && Choices(rows[index].Property) == null;
                    value.Text = IsSecret(rows, index) && !string.IsNullOrEmpty(text) ? new string('•', 8) : text;
                });
                value.EditingStarted += (sender, args) =>
                {
                    if (!(args.Editable is ComboBox box) || !store.GetIter(out var iter, new TreePath(args.Path)))
                    {
                        return;
                    }

                    int index = (int)store.GetValue(iter, 2);
                    var text = (string)store.GetValue(iter, 1);
                    var names = Choices(rows[index].Property);
                    if (names == null && box.Child is Entry entry)
                    {
                        entry.Visibility = !IsSecret(rows, index);
                        entry.Text = text;
                    }
                    else if (names != null)
                    {
                        var choices = new ListStore(typeof(string));
                        foreach (var name in names)
                        {
                            choices.AppendValues(name);
                        }

                        box.Model = choices;
                        box.Active = Array.IndexOf(names, text);
                    }
                };
                value.Edited += (sender, args) => SetSettingText(store, args.Path, args.NewText);
                view.AppendColumn(column);

                var scroll = new ScrolledWindow { HeightRequest = 450, WidthRequest = 600 };
                scroll.Add(view);
                dialog.ContentArea.PackStart(scroll, true, true, 0);
                dialog.AddButton(Stock.Cancel, ResponseType.Cancel);
                dialog.AddButton(Stock.Ok, ResponseType.Ok);
                dialog.ShowAll();
                bool applied = false;
                while (!applied && (ResponseType)dialog.Run() == ResponseType.Ok)
                {
                    applied = ApplySettings(store, rows, validate);
                }

                dialog.Destroy();
                return applied;
            }
        }

        /// <summary>
        /// A list of the choices; the index of the one chosen, -1 when cancelled.
        /// </summary>
        public int ShowChoice(string title, string[] choices)
        {
            MessageShown = true;
            return Choose(title, choices);
        }

        /// <summary>
        /// The values a yes/no or enum setting may take; null for the others.
        /// </summary>
        private static string[] Choices(PropertyInfo property)
        {
            var type = SettingType(property);
            return type.IsEnum ? Enum.GetNames(type) : type == typeof(bool) ? new[] { bool.TrueString, bool.FalseString } : null;
        }

        /// <summary>
        /// The property's type, without Nullable.
        /// </summary>
        private static System.Type SettingType(PropertyInfo property) => Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;

        private static bool IsSecret(List<(object Owner, PropertyInfo Property)> rows, int index)
        {
            if (index < 0 || rows[index].Property.PropertyType != typeof(string))
            {
                return false;
            }

            var name = rows[index].Property.Name;
            return new[] { "Password", "Passphrase", "PassCode", "Secret" }.Any(word => name.IndexOf(word, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private static void SetSettingText(TreeStore store, string path, string value)
        {
            if (store.GetIter(out var iter, new TreePath(path)))
            {
                store.SetValue(iter, 1, value ?? string.Empty);
            }
        }

        /// <summary>
        /// One row per simple setting of owner, one parent row per nested settings object of this program (not the
        /// entries themselves, nor lists), a few levels deep.
        /// </summary>
        private static void AddSettingRows(TreeStore store, TreeIter parent, object owner, List<(object Owner, PropertyInfo Property)> rows, int depth)
        {
            foreach (var property in owner.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.Name))
            {
                if (!property.CanRead || property.GetSetMethod() == null || property.GetIndexParameters().Length > 0 || property.IsDefined(typeof(XmlIgnoreAttribute), true))
                {
                    continue;
                }

                var type = SettingType(property);
                object value = property.GetValue(owner);
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(Guid))
                {
                    rows.Add((owner, property));
                    AppendSettingRow(store, parent, property.Name, Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty, rows.Count - 1);
                }
                else if (value != null && depth < 3 && type.IsClass && type.Assembly == typeof(GtkUIService).Assembly && !(value is System.Collections.IEnumerable) && !(value is Business.Connection))
                {
                    AddSettingRows(store, AppendSettingRow(store, parent, property.Name, string.Empty, -1), value, rows, depth + 1);
                }
            }
        }

        private static TreeIter AppendSettingRow(TreeStore store, TreeIter parent, string name, string value, int index)
        {
            return parent.Equals(TreeIter.Zero) ? store.AppendValues(name, value, index) : store.AppendValues(parent, name, value, index);
        }

        /// <summary>
        /// Sets every changed value; when a value can't be read or validate refuses, puts the old values back, says why
        /// and returns false.
        /// </summary>
        private bool ApplySettings(TreeStore store, List<(object Owner, PropertyInfo Property)> rows, Func<string> validate)
        {
            var old = rows.Select(r => r.Property.GetValue(r.Owner)).ToArray();
            string error = null;
            store.Foreach((model, path, iter) =>
            {
                int index = (int)model.GetValue(iter, 2);
                if (index < 0)
                {
                    return false;
                }

                var (owner, property) = rows[index];
                var text = (string)model.GetValue(iter, 1);
                if (text == (Convert.ToString(old[index], CultureInfo.InvariantCulture) ?? string.Empty))
                {
                    return false;
                }

                var type = SettingType(property);
                try
                {
                    object value = text.Length == 0 && type != property.PropertyType ? null
                        : type == typeof(string) ? text
                        : type.IsEnum ? Enum.Parse(type, text)
                        : type == typeof(Guid) ? Guid.Parse(text)
                        : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
                    property.SetValue(owner, value);
                    return false;
                }
                catch (Exception exception) when (exception is FormatException || exception is ArgumentException || exception is OverflowException || exception is InvalidCastException)
                {
                    error = $"{property.Name}: \"{text}\" is not a valid value.";
                    return true;
                }
            });
            error = error ?? validate?.Invoke();
            if (error == null)
            {
                return true;
            }

            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].Property.SetValue(rows[i].Owner, old[i]);
            }

            if (error.Length > 0)
            {
                ShowErrorMessage(error);
            }

            return false;
        }
    }
}
