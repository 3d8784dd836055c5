namespace ObraTec.Properties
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
                    resourceMan = new ResourceManager("ObraTec.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap notepad
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("notepad", resourceCulture); }
        }

        internal static string program_is_runing
        {
            get { return ResourceManager.GetString("program_is_runing", resourceCulture); }
        }

        internal static string str_In_communication
        {
            get { return ResourceManager.GetString("str_In_communication", resourceCulture); }
        }

        internal static string str_add_success
        {
            get { return ResourceManager.GetString("str_add_success", resourceCulture); }
        }

        internal static string str_additional_code_error
        {
            get { return ResourceManager.GetString("str_additional_code_error", resourceCulture); }
        }

        internal static string str_additional_code_not_match
        {
            get { return ResourceManager.GetString("str_additional_code_not_match", resourceCulture); }
        }

        internal static string str_additional_remark1_error
        {
            get { return ResourceManager.GetString("str_additional_remark1_error", resourceCulture); }
        }

        internal static string str_additional_remark2_error
        {
            get { return ResourceManager.GetString("str_additional_remark2_error", resourceCulture); }
        }

        internal static string str_additional_remark3_error
        {
            get { return ResourceManager.GetString("str_additional_remark3_error", resourceCulture); }
        }

        internal static string str_additional_remark4_error
        {
            get { return ResourceManager.GetString("str_additional_remark4_error", resourceCulture); }
        }

        internal static string str_barcode_exist
        {
            get { return ResourceManager.GetString("str_barcode_exist", resourceCulture); }
        }

        internal static string str_barcode_not_null
        {
            get { return ResourceManager.GetString("str_barcode_not_null", resourceCulture); }
        }

        internal static string str_barcode_rule_not_null
        {
            get { return ResourceManager.GetString("str_barcode_rule_not_null", resourceCulture); }
        }

        internal static string str_by_count
        {
            get { return ResourceManager.GetString("str_by_count", resourceCulture); }
        }

        internal static string str_by_weight
        {
            get { return ResourceManager.GetString("str_by_weight", resourceCulture); }
        }

        internal static string str_category_not_match
        {
            get { return ResourceManager.GetString("str_category_not_match", resourceCulture); }
        }

        internal static string str_check_char
        {
            get { return ResourceManager.GetString("str_check_char", resourceCulture); }
        }

        internal static string str_copy_error
        {
            get { return ResourceManager.GetString("str_copy_error", resourceCulture); }
        }

        internal static string str_copy_success
        {
            get { return ResourceManager.GetString("str_copy_success", resourceCulture); }
        }

        internal static string str_datas_starting_lines_error
        {
            get { return ResourceManager.GetString("str_datas_starting_lines_error", resourceCulture); }
        }

        internal static string str_delete_hint
        {
            get { return ResourceManager.GetString("str_delete_hint", resourceCulture); }
        }

        internal static string str_deleted_success
        {
            get { return ResourceManager.GetString("str_deleted_success", resourceCulture); }
        }

        internal static string str_discount_allowed_not_match
        {
            get { return ResourceManager.GetString("str_discount_allowed_not_match", resourceCulture); }
        }

        internal static string str_edit_success
        {
            get { return ResourceManager.GetString("str_edit_success", resourceCulture); }
        }

        internal static string str_excel_import
        {
            get { return ResourceManager.GetString("str_excel_import", resourceCulture); }
        }

        internal static string str_export_success
        {
            get { return ResourceManager.GetString("str_export_success", resourceCulture); }
        }

        internal static string str_file_not_exist
        {
            get { return ResourceManager.GetString("str_file_not_exist", resourceCulture); }
        }

        internal static string str_hint
        {
            get { return ResourceManager.GetString("str_hint", resourceCulture); }
        }

        internal static string str_import_success
        {
            get { return ResourceManager.GetString("str_import_success", resourceCulture); }
        }

        internal static string str_input_additional_code_error
        {
            get { return ResourceManager.GetString("str_input_additional_code_error", resourceCulture); }
        }

        internal static string str_input_here
        {
            get { return ResourceManager.GetString("str_input_here", resourceCulture); }
        }

        internal static string str_input_tare_hint
        {
            get { return ResourceManager.GetString("str_input_tare_hint", resourceCulture); }
        }

        internal static string str_item_category
        {
            get { return ResourceManager.GetString("str_item_category", resourceCulture); }
        }

        internal static string str_itemname_not_match
        {
            get { return ResourceManager.GetString("str_itemname_not_match", resourceCulture); }
        }

        internal static string str_itemno_not_match
        {
            get { return ResourceManager.GetString("str_itemno_not_match", resourceCulture); }
        }

        internal static string str_itme_no
        {
            get { return ResourceManager.GetString("str_itme_no", resourceCulture); }
        }

        internal static string str_labno_not_match
        {
            get { return ResourceManager.GetString("str_labno_not_match", resourceCulture); }
        }

        internal static string str_lines_counts
        {
            get { return ResourceManager.GetString("str_lines_counts", resourceCulture); }
        }

        internal static string str_link_error
        {
            get { return ResourceManager.GetString("str_link_error", resourceCulture); }
        }

        internal static string str_name_not_null
        {
            get { return ResourceManager.GetString("str_name_not_null", resourceCulture); }
        }

        internal static string str_nodata_transmission
        {
            get { return ResourceManager.GetString("str_nodata_transmission", resourceCulture); }
        }

        internal static string str_normal
        {
            get { return ResourceManager.GetString("str_normal", resourceCulture); }
        }

        internal static string str_not_sell
        {
            get { return ResourceManager.GetString("str_not_sell", resourceCulture); }
        }

        internal static string str_now_date
        {
            get { return ResourceManager.GetString("str_now_date", resourceCulture); }
        }

        internal static string str_now_time
        {
            get { return ResourceManager.GetString("str_now_time", resourceCulture); }
        }

        internal static string str_now_total_price
        {
            get { return ResourceManager.GetString("str_now_total_price", resourceCulture); }
        }

        internal static string str_plu_code_input_error
        {
            get { return ResourceManager.GetString("str_plu_code_input_error", resourceCulture); }
        }

        internal static string str_plu_code_not_match
        {
            get { return ResourceManager.GetString("str_plu_code_not_match", resourceCulture); }
        }

        internal static string str_plu_no
        {
            get { return ResourceManager.GetString("str_plu_no", resourceCulture); }
        }

        internal static string str_plu_no_error
        {
            get { return ResourceManager.GetString("str_plu_no_error", resourceCulture); }
        }

        internal static string str_plu_no_exist
        {
            get { return ResourceManager.GetString("str_plu_no_exist", resourceCulture); }
        }

        internal static string str_plu_no_not_null
        {
            get { return ResourceManager.GetString("str_plu_no_not_null", resourceCulture); }
        }

        internal static string str_plu_no_not_zero_begin
        {
            get { return ResourceManager.GetString("str_plu_no_not_zero_begin", resourceCulture); }
        }

        internal static string str_price_allowed_not_match
        {
            get { return ResourceManager.GetString("str_price_allowed_not_match", resourceCulture); }
        }

        internal static string str_price_input_error
        {
            get { return ResourceManager.GetString("str_price_input_error", resourceCulture); }
        }

        internal static string str_price_not_null
        {
            get { return ResourceManager.GetString("str_price_not_null", resourceCulture); }
        }

        internal static string str_pricing_mode_not_match
        {
            get { return ResourceManager.GetString("str_pricing_mode_not_match", resourceCulture); }
        }

        internal static string str_quality_days_not_match
        {
            get { return ResourceManager.GetString("str_quality_days_not_match", resourceCulture); }
        }

        internal static string str_receive_failed
        {
            get { return ResourceManager.GetString("str_receive_failed", resourceCulture); }
        }

        internal static string str_record_not_exist
        {
            get { return ResourceManager.GetString("str_record_not_exist", resourceCulture); }
        }

        internal static string str_saleprice_not_match
        {
            get { return ResourceManager.GetString("str_saleprice_not_match", resourceCulture); }
        }

        internal static string str_save_data_error
        {
            get { return ResourceManager.GetString("str_save_data_error", resourceCulture); }
        }

        internal static string str_save_success
        {
            get { return ResourceManager.GetString("str_save_success", resourceCulture); }
        }

        internal static string str_second_price_not_match
        {
            get { return ResourceManager.GetString("str_second_price_not_match", resourceCulture); }
        }

        internal static string str_select_download_data
        {
            get { return ResourceManager.GetString("str_select_download_data", resourceCulture); }
        }

        internal static string str_select_hotkey_group
        {
            get { return ResourceManager.GetString("str_select_hotkey_group", resourceCulture); }
        }

        internal static string str_select_import_file
        {
            get { return ResourceManager.GetString("str_select_import_file", resourceCulture); }
        }

        internal static string str_sending_failed
        {
            get { return ResourceManager.GetString("str_sending_failed", resourceCulture); }
        }

        internal static string str_sending_success
        {
            get { return ResourceManager.GetString("str_sending_success", resourceCulture); }
        }

        internal static string str_setLableno_hint
        {
            get { return ResourceManager.GetString("str_setLableno_hint", resourceCulture); }
        }

        internal static string str_set_can_chgprice_hint
        {
            get { return ResourceManager.GetString("str_set_can_chgprice_hint", resourceCulture); }
        }

        internal static string str_set_can_discount_hint
        {
            get { return ResourceManager.GetString("str_set_can_discount_hint", resourceCulture); }
        }

        internal static string str_set_cannot_chgprice_hint
        {
            get { return ResourceManager.GetString("str_set_cannot_chgprice_hint", resourceCulture); }
        }

        internal static string str_set_cannot_discount_hint
        {
            get { return ResourceManager.GetString("str_set_cannot_discount_hint", resourceCulture); }
        }

        internal static string str_set_item_status_hint
        {
            get { return ResourceManager.GetString("str_set_item_status_hint", resourceCulture); }
        }

        internal static string str_set_item_tare_hint
        {
            get { return ResourceManager.GetString("str_set_item_tare_hint", resourceCulture); }
        }

        internal static string str_set_item_unsalestatus_hint
        {
            get { return ResourceManager.GetString("str_set_item_unsalestatus_hint", resourceCulture); }
        }

        internal static string str_set_tare_value
        {
            get { return ResourceManager.GetString("str_set_tare_value", resourceCulture); }
        }

        internal static string str_setlabeno_value
        {
            get { return ResourceManager.GetString("str_setlabeno_value", resourceCulture); }
        }

        internal static string str_setlableno
        {
            get { return ResourceManager.GetString("str_setlableno", resourceCulture); }
        }

        internal static string str_sortcode_not_exist
        {
            get { return ResourceManager.GetString("str_sortcode_not_exist", resourceCulture); }
        }

        internal static string str_status_not_match
        {
            get { return ResourceManager.GetString("str_status_not_match", resourceCulture); }
        }

        internal static string str_tare_not_match
        {
            get { return ResourceManager.GetString("str_tare_not_match", resourceCulture); }
        }

        internal static string str_tarevalue_input_error
        {
            get { return ResourceManager.GetString("str_tarevalue_input_error", resourceCulture); }
        }

        internal static string str_tarevalue_is_error
        {
            get { return ResourceManager.GetString("str_tarevalue_is_error", resourceCulture); }
        }

        internal static string str_upload
        {
            get { return ResourceManager.GetString("str_upload", resourceCulture); }
        }

        internal static string str_upload_success
        {
            get { return ResourceManager.GetString("str_upload_success", resourceCulture); }
        }

        internal static string str_weight
        {
            get { return ResourceManager.GetString("str_weight", resourceCulture); }
        }

        internal static string str_posno_not_null
        {
            get { return ResourceManager.GetString("str_posno_not_null", resourceCulture); }
        }

        internal static string str_ip_not_null
        {
            get { return ResourceManager.GetString("str_ip_not_null", resourceCulture); }
        }

        internal static string str_posno_exist
        {
            get { return ResourceManager.GetString("str_posno_exist", resourceCulture); }
        }
    }
}
