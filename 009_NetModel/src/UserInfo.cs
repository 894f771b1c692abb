using System;

namespace NetModel
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public class UserInfo
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public int UserID { get; set; }

        /// <summary>
        /// 省份ID
        /// </summary>
        public string ProvinceID { get; set; }

        /// <summary>
        /// 省份名称
        /// </summary>
        public string ProvinceName { get; set; }

        /// <summary>
        /// 城市ID
        /// </summary>
        public string CityID { get; set; }

        /// <summary>
        /// 城市名称
        /// </summary>
        public string CityName { get; set; }

        /// <summary>
        /// 区/县ID
        /// </summary>
        public string CountyID { get; set; }

        /// <summary>
        /// 区/县名称
        /// </summary>
        public string CountyName { get; set; }

        /// <summary>
        /// 用户昵称
        /// </summary>
        public string NickName { get; set; }

        /// <summary>
        /// 用户真实姓名
        /// </summary>
        public string RealName { get; set; }

        /// <summary>
        /// 学校ID
        /// </summary>
        public int? SchoolID { get; set; }

        /// <summary>
        /// 班级ID
        /// </summary>
        public int? SchoolClassID { get; set; }

        /// <summary>
        /// 年级
        /// </summary>
        public string Grade { get; set; }

        /// <summary>
        /// 学校名称
        /// </summary>
        public string SchoolName { get; set; }

        /// <summary>
        /// 班级名称
        /// </summary>
        public string SchoolClassName { get; set; }

        /// <summary>
        /// 入学年份
        /// </summary>
        public string EnrolYear { get; set; }

        /// <summary>
        /// 生日
        /// </summary>
        public DateTime? Birthday { get; set; }

        /// <summary>
        /// 性别（0：保密，1：男，2：女）
        /// </summary>
        public int Gender { get; set; }

        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// 家长姓名
        /// </summary>
        public string ParentName { get; set; }

        /// <summary>
        /// 家长手机
        /// </summary>
        public string ParentPhone { get; set; }

        /// <summary>
        /// 家长邮箱
        /// </summary>
        public string ParentEmail { get; set; }

        /// <summary>
        /// 头像
        /// </summary>
        public string HeadPic { get; set; }

        /// <summary>
        /// 座右铭
        /// </summary>
        public string Motto { get; set; }
    }
}
