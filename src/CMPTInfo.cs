/*
 * Defines value structs that hold per-device capability bytes, split into a non-project group and
 * a project group, plus a pair of integer bounds.
 */
using Database_Generator.DataModel;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace Database_Generator
{
    public struct CMPT_Info_NonProject
    {
        /// <summary>
        /// Each field is one byte, matching the uint8_t noted beside it, and C# structs default to
        /// sequential layout, so the fields keep this declared order.
        /// </summary>
        public byte is_R2_platform;// uint8_t
        public byte support_project_upload_background_copy;// uint8_t
        public byte support_TCP_run_script_server;//uint8_t
        public byte support_Lua_script;//uint8_t
        public byte support_HTTP_run_script_server;//uint8_t
        public byte support_support_expander_status;// uint8_t
        public byte support_support_ethernet_advanced_setting;// uint8_t
        public byte support_support_ftp_server;// uint8_t
        public byte support_support_upload_project;// uint8_t
    }

    public struct CMPT_Info_Project
    {
        /// <summary>
        /// Field order fixes the in-memory position of these sixteen bytes, so inserting or
        /// reordering a field shifts every field after it.
        /// </summary>
        public byte support_UDP;// uint8_t
        public byte support_KNX; // uint8_t
        public byte support_group_button; // uint8_t
        public byte support_slider_bar;  // uint8_t
        public byte support_long_press_button; // uint8_t
        public byte support_color_button; // uint8_t
        public byte support_receive_time_setting; // uint8_t
        public byte support_vk108; // uint8_t
        public byte support_tcp_flag_on_comman; // uint8_t
        public byte support_scheduling; // uint8_t
        public byte support_controlassist; // uint8_t
        public byte support_wakeonlan; // uint8_t
        public byte support_https; // uint8_t
        public byte support_new_media_component; // uint8_t
        public byte support_button_dialog; // uint8_t
        public byte support_long_length_data; // uint8_t
    }

    public struct CMPT_Info_Fail_Range
    {
        /// <summary>
        /// Both bounds are signed 32-bit ints, and nothing here checks that begin does not exceed
        /// end.
        /// </summary>
        public int begin;// int
        public int end;// int
    }
}
