namespace LabEdit.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// 强类型资源类，读取 Resources.resx
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("LabEdit.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string str_additional_remark1
        {
            get { return ResourceManager.GetString("str_additional_remark1", resourceCulture); }
        }

        internal static string str_additional_remark2
        {
            get { return ResourceManager.GetString("str_additional_remark2", resourceCulture); }
        }

        internal static string str_additional_remark3
        {
            get { return ResourceManager.GetString("str_additional_remark3", resourceCulture); }
        }

        internal static string str_additional_remark4
        {
            get { return ResourceManager.GetString("str_additional_remark4", resourceCulture); }
        }

        internal static string str_amount
        {
            get { return ResourceManager.GetString("str_amount", resourceCulture); }
        }

        internal static string str_barcode
        {
            get { return ResourceManager.GetString("str_barcode", resourceCulture); }
        }

        internal static string str_barcode_txt
        {
            get { return ResourceManager.GetString("str_barcode_txt", resourceCulture); }
        }

        internal static string str_bold
        {
            get { return ResourceManager.GetString("str_bold", resourceCulture); }
        }

        internal static string str_communication
        {
            get { return ResourceManager.GetString("str_communication", resourceCulture); }
        }

        internal static string str_ctrl_name
        {
            get { return ResourceManager.GetString("str_ctrl_name", resourceCulture); }
        }

        internal static string str_defined
        {
            get { return ResourceManager.GetString("str_defined", resourceCulture); }
        }

        internal static string str_edit_labfile
        {
            get { return ResourceManager.GetString("str_edit_labfile", resourceCulture); }
        }

        internal static string str_format
        {
            get { return ResourceManager.GetString("str_format", resourceCulture); }
        }

        internal static string str_function
        {
            get { return ResourceManager.GetString("str_function", resourceCulture); }
        }

        internal static string str_height
        {
            get { return ResourceManager.GetString("str_height", resourceCulture); }
        }

        internal static string str_item_code
        {
            get { return ResourceManager.GetString("str_item_code", resourceCulture); }
        }

        internal static string str_item_name
        {
            get { return ResourceManager.GetString("str_item_name", resourceCulture); }
        }

        internal static string str_item_no
        {
            get { return ResourceManager.GetString("str_item_no", resourceCulture); }
        }

        internal static string str_link_error
        {
            get { return ResourceManager.GetString("str_link_error", resourceCulture); }
        }

        internal static string str_locked
        {
            get { return ResourceManager.GetString("str_locked", resourceCulture); }
        }

        internal static string str_no_data
        {
            get { return ResourceManager.GetString("str_no_data", resourceCulture); }
        }

        internal static string str_pack_date
        {
            get { return ResourceManager.GetString("str_pack_date", resourceCulture); }
        }

        internal static string str_paper_function
        {
            get { return ResourceManager.GetString("str_paper_function", resourceCulture); }
        }

        internal static string str_print_direction
        {
            get { return ResourceManager.GetString("str_print_direction", resourceCulture); }
        }

        internal static string str_qrcode
        {
            get { return ResourceManager.GetString("str_qrcode", resourceCulture); }
        }

        internal static string str_rece_error
        {
            get { return ResourceManager.GetString("str_rece_error", resourceCulture); }
        }

        internal static string str_scaleno
        {
            get { return ResourceManager.GetString("str_scaleno", resourceCulture); }
        }

        internal static string str_second_amount
        {
            get { return ResourceManager.GetString("str_second_amount", resourceCulture); }
        }

        internal static string str_second_price
        {
            get { return ResourceManager.GetString("str_second_price", resourceCulture); }
        }

        internal static string str_send_error
        {
            get { return ResourceManager.GetString("str_send_error", resourceCulture); }
        }

        internal static string str_send_succeed
        {
            get { return ResourceManager.GetString("str_send_succeed", resourceCulture); }
        }

        internal static string str_shop_name
        {
            get { return ResourceManager.GetString("str_shop_name", resourceCulture); }
        }

        internal static string str_source_price
        {
            get { return ResourceManager.GetString("str_source_price", resourceCulture); }
        }

        internal static string str_source_sum
        {
            get { return ResourceManager.GetString("str_source_sum", resourceCulture); }
        }

        internal static string str_space
        {
            get { return ResourceManager.GetString("str_space", resourceCulture); }
        }

        internal static string str_tare_name
        {
            get { return ResourceManager.GetString("str_tare_name", resourceCulture); }
        }

        internal static string str_tare_unit
        {
            get { return ResourceManager.GetString("str_tare_unit", resourceCulture); }
        }

        internal static string str_text_edit
        {
            get { return ResourceManager.GetString("str_text_edit", resourceCulture); }
        }

        internal static string str_textalign
        {
            get { return ResourceManager.GetString("str_textalign", resourceCulture); }
        }

        internal static string str_total_count
        {
            get { return ResourceManager.GetString("str_total_count", resourceCulture); }
        }

        internal static string str_total_price
        {
            get { return ResourceManager.GetString("str_total_price", resourceCulture); }
        }

        internal static string str_tracing_source_code
        {
            get { return ResourceManager.GetString("str_tracing_source_code", resourceCulture); }
        }

        internal static string str_unit_price
        {
            get { return ResourceManager.GetString("str_unit_price", resourceCulture); }
        }

        internal static string str_upload
        {
            get { return ResourceManager.GetString("str_upload", resourceCulture); }
        }

        internal static string str_upload_succeed
        {
            get { return ResourceManager.GetString("str_upload_succeed", resourceCulture); }
        }

        internal static string str_valid_date
        {
            get { return ResourceManager.GetString("str_valid_date", resourceCulture); }
        }

        internal static string str_warrantydate
        {
            get { return ResourceManager.GetString("str_warrantydate", resourceCulture); }
        }

        internal static string str_weight
        {
            get { return ResourceManager.GetString("str_weight", resourceCulture); }
        }

        internal static string str_weight_unit
        {
            get { return ResourceManager.GetString("str_weight_unit", resourceCulture); }
        }

        internal static string str_width
        {
            get { return ResourceManager.GetString("str_width", resourceCulture); }
        }

        internal static string str_x_point
        {
            get { return ResourceManager.GetString("str_x_point", resourceCulture); }
        }

        internal static string str_y_point
        {
            get { return ResourceManager.GetString("str_y_point", resourceCulture); }
        }

        internal static string str_save_succeed
        {
            get { return ResourceManager.GetString("str_save_succeed", resourceCulture); }
        }
    }
}
