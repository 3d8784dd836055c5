using System;
using System.Data;
using System.IO;
using System.Reflection;
using ObraTec.ObraTecEdit;
using Xunit;

namespace ObraTec.Tests
{
    /// <summary>
    /// The program's Access SQL run through DbHelperSQL on the SQLite stand-in, against a fresh
    /// database file that the first call creates from the shipped schema.sql.
    /// </summary>
    public class AccessRulesTests
    {
        public AccessRulesTests()
        {
            string dir = Path.Combine(Path.GetTempPath(), "obratec-rules-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"), Path.Combine(dir, "schema.sql"));
            ConstClass.STR_ACCESS_CONN = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "test.mdb");
        }

        private static DataTable Query(string sql)
        {
            return DbHelperSQL.Query(sql).Tables[0];
        }

        [Fact]
        public void TopNowIsNullAndIifRunAsInAccess()
        {
            DbHelperSQL.ExecuteSql("Insert into class_info(class_no,parent_code,class_name,addTime,updateTime) values('01',null,'top 1 / now() IsNull(x)',now(),now())");
            DbHelperSQL.ExecuteSql("Insert into class_info(class_no,parent_code,class_name,addTime,updateTime) values('02','','Fruit',Now(),Now())");
            DbHelperSQL.ExecuteSql("Insert into class_info(class_no,parent_code,class_name,addTime,updateTime) values('0201','02','Apples',now(),now())");

            DataTable top = Query("select Top 1 * from class_info order by class_no desc");
            Assert.Equal(1, top.Rows.Count);
            Assert.Equal("0201", top.Rows[0]["class_no"]);
            Assert.Equal(2, Query("select distinct top 2 parent_code from class_info where class_no like '0%'").Rows.Count);
            Assert.True(DbHelperSQL.Exists("select top 1 * from class_info where class_no='02'"));
            Assert.False(DbHelperSQL.Exists("select top 1 * from class_info where class_no='03'"));

            // now() is the local time, stored as a date.
            DateTime added = (DateTime)Query("select * from class_info where class_no='02'").Rows[0]["addTime"];
            Assert.InRange((DateTime.Now - added).TotalSeconds, -5, 60);

            // Top level: parent_code null or empty, as frm_item_list builds its tree.
            DataTable roots = Query("select * from class_info where iif(IsNull(parent_code),'',parent_code)='' order by class_no");
            Assert.Equal(2, roots.Rows.Count);
            // Text inside quotes is left as it was written.
            Assert.Equal("top 1 / now() IsNull(x)", roots.Rows[0]["class_name"]);
            Assert.Equal(1, Query("select * from class_info where iif(IsNull(parent_code),'',parent_code)='02'").Rows.Count);
        }

        [Fact]
        public void ColumnsComeBackAsTheTypesFormsCast()
        {
            DbHelperSQL.ExecuteSql(" Insert into item_info(plu_code,sub_code,group_no,plu_name,sale_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,second_price,addTime,updateTime) values('1001','','02','Apple',12.5,3,2,'1','5','1','0',1,0.25,10,now(),now())");
            DataRow item = Query("select 0 as bSelect,ID,plu_code,sub_code,group_no,plu_name,sale_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,second_price,addTime,updateTime from item_info where 1=1").Rows[0];
            Assert.Equal(0, (int)item["bSelect"]);
            Assert.IsType<int>(item["ID"]);
            Assert.Equal("1001", (string)item["plu_code"]);
            Assert.Equal(12.5, (double)item["sale_price"]);
            Assert.Equal(3, (int)item["sell_by_days"]);
            Assert.Equal((byte)2, (byte)item["by_count"]);
            Assert.Equal((byte)1, (byte)item["status"]);
            Assert.True((bool)item["bChgPrice"]);
            Assert.False((bool)item["bDiscount"]);
            Assert.Equal("True", item["bChgPrice"].ToString());
            Assert.IsType<DateTime>(item["addTime"]);

            // A device added the way DeviceEdit does, with ? parameters and DateTime values.
            typeof(DeviceEdit).GetMethod("InsertDevice", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(null, new object[] { "1", "127.0.0.1", 5001 });
            DataTable devices = Query("select * from pos_info order by ID");
            Assert.Equal(1, devices.Rows.Count);
            Assert.Equal(1, (int)devices.Rows[0]["ID"]);
            Assert.Equal(5001, (int)devices.Rows[0]["Port"]);
            Assert.Equal("127.0.0.1", (string)devices.Rows[0]["strIP"]);
            Assert.InRange((DateTime.Now - (DateTime)devices.Rows[0]["updateTime"]).TotalSeconds, -5, 60);

            // Count(...) is a Long (Int32) too.
            Assert.Equal(1, (int)Query("select Count(ID) as n from pos_info").Rows[0]["n"]);
        }

        [Fact]
        public void DivisionIsRealAsInAccess()
        {
            string[] notes = { "1,'1','20240105083000',1,0", "2,'1','20240105090000',0,1", "3,'1','20240106100000',0,0" };
            foreach (string n in notes)
            {
                DbHelperSQL.ExecuteSql("Insert into weight_notes(note_mid,posNo,oper_time,is_recognize_ok,is_top,sale_count,sale_weight,sale_money,addTime,updateTime) values(" + n + ",1,0.5,2,now(),now())");
            }
            // The per-device totals of frm_weight_notes_list, limited to 5 January.
            DataRow row = Query("select posNo,round(sum(sale_count),3) as sale_count,round(sum(sale_weight),3) as sale_weight,"
                + "round(sum(sale_money),2) as sale_money,Count(id) as recognize_count1,"
                + "sum(is_recognize_ok) as recognize_ok_count1,sum(is_top) as is_top_count1,"
                + "round(sum(is_recognize_ok)*100/Count(id),2) as recognize_ok_rate1,round(sum(is_top)*100/Count(id),2) as is_top_rate1 from weight_notes where 1=1"
                + " and oper_time>='20240105000000' and oper_time<='20240105235959' Group by posNo Order by posNo").Rows[0];
            Assert.Equal(2, (int)row["recognize_count1"]);
            Assert.Equal(50.0, (double)row["recognize_ok_rate1"]);
            Assert.Equal(1.0, (double)row["sale_weight"]);

            DataRow all = Query("select round(sum(is_recognize_ok)*100/Count(id),2) as rate, 7/2 as half, 1/4/2 as eighth from weight_notes").Rows[0];
            Assert.Equal(33.33, (double)all["rate"]);
            Assert.Equal(3.5, (double)all["half"]);
            Assert.Equal(0.125, (double)all["eighth"]);
        }

        [Fact]
        public void TextComparesWithoutCase()
        {
            DbHelperSQL.ExecuteSql("Insert into attach_table(keyId,attach_field1,attach_field2,attach_field3,attach_field4,addTime,updateTime) values('7','Green Apple','','','',now(),now())");
            Assert.True(DbHelperSQL.Exists("select * from attach_table where attach_field1='GREEN apple'"));
            Assert.Equal(1, Query("select 0 as bSelect,* from attach_table where 1=1 and (keyId like '%APPLE%' or attach_field1 like '%APPLE%')").Rows.Count);
            Assert.Equal(1, DbHelperSQL.ExecuteSql("update attach_table set attach_field2='x' where KEYID='7' and attach_field1 in ('green APPLE')"));

            // The ? parameters of StaticFuncs compare the same way.
            Assert.True(StaticFuncs.setParameter("ALL", "Scale_Mode", "2"));
            Assert.True(StaticFuncs.setParameter("all", "SCALE_MODE", "3"));
            Assert.Equal("3", StaticFuncs.getParameter("All", "scale_mode", "0"));
            Assert.Equal(1, Query("select * from parameter_table").Rows.Count);
        }
    }
}
