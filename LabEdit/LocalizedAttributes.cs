/*
 * Wraps three component-model attributes so a property grid or designer shows text looked up by
 * resource key in Properties.Resources for the current UI culture, with the key as fallback when
 * no string is found or the lookup throws. The category variant resolves on demand whenever the
 * base attribute asks. The display-name and description variants resolve once, in their
 * constructors. Global holds process-wide public static values.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace LabEdit
{
    public class LocalizedCategoryAttribute : CategoryAttribute
    {
        private readonly string resourceKey;

        public LocalizedCategoryAttribute(string resourceKey)
        {
            this.resourceKey = resourceKey;
        }

        /// <summary>
        /// Looks up the stored resourceKey, not the key argument. The argument supplied by
        /// CategoryAttribute is returned only when the lookup yields null or throws.
        /// </summary>
        protected override string GetLocalizedString(string key)
        {
            // 尝试从资源文件中获取本地化字符串
            string localizedString = null;
            try
            {
                var resourceManager = Properties.Resources.ResourceManager;
                if (resourceManager != null)
                {
                    localizedString = resourceManager.GetString(resourceKey, System.Globalization.CultureInfo.CurrentUICulture);
                }
            }
            catch
            {
                // 如果资源获取失败，使用键值本身
            }
            return localizedString ?? key;
        }
    }

    public class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        private readonly string resourceKey;

        public LocalizedDisplayNameAttribute(string resourceKey) : base()
        {
            this.resourceKey = resourceKey;
            string localizedString = null;
            try
            {
                var resourceManager = Properties.Resources.ResourceManager;
                if (resourceManager != null)
                {
                    localizedString = resourceManager.GetString(resourceKey, System.Globalization.CultureInfo.CurrentUICulture);
                }
            }
            catch { }
            // Resolved once, at construction, so the UI culture in effect when reflection creates
            // the attribute is the one shown. A key with no resource entry, such as "Speed",
            // displays as "Speed".
            base.DisplayNameValue = localizedString ?? resourceKey;
        }
    }

    public class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        private readonly string resourceKey;

        public LocalizedDescriptionAttribute(string resourceKey) : base()
        {
            this.resourceKey = resourceKey;
            string localizedString = null;
            try
            {
                var resourceManager = Properties.Resources.ResourceManager;
                if (resourceManager != null)
                {
                    localizedString = resourceManager.GetString(resourceKey, System.Globalization.CultureInfo.CurrentUICulture);
                }
            }
            catch { }
            base.DescriptionValue = localizedString ?? resourceKey;
        }
    }

    /// <summary>
    /// Mutable static fields shared by any code that references them. The two DateTime fields are
    /// never assigned here, so they start as DateTime.MinValue.
    /// </summary>
    public class Global
    {

        public static string customerCode = "C1234567";
        public static DateTime startDate;
        public static DateTime endTime;
        public static string cbTemplate_SelectedIndex = null;
        public static string dataGridViewSelectedIndex = null;
    }
}
