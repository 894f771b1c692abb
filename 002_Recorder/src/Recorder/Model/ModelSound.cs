/*
 * Holds the values of one recording as plain get/set properties, with no validation or logic.
 */
using System;

namespace Recorder.Model
{
    /// <summary>
    /// 录音列表（SoundList）中的一行，表格按属性名绑定
    /// </summary>
    public class ModelSound
    {
        #region 属性
        /// <summary>
        /// The RecInfo id, which UCFollowRead also uses as the stem of the WAV file name.
        /// </summary>
        private string id;
        /// <summary>
        /// 录音记录ID
        /// </summary>
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// A display order kept as text, separate from the record Id.
        /// </summary>
        private string bianhao;
        /// <summary>
        /// 编号（列表中的序号）
        /// </summary>
        public string Bianhao
        {
            get { return bianhao; }
            set { bianhao = value; }
        }
        /// <summary>
        /// A bare file name; combine it with FormFollowReadDB.RecPath to get the full path.
        /// </summary>
        private string recname;
        /// <summary>
        /// 录音文件名（Recorder 文件夹下）
        /// </summary>
        public string Recname
        {
            get { return recname; }
            set { recname = value; }
        }
        /// <summary>
        /// The score is held as text, not as a number.
        /// </summary>
        private string stuscore;
        /// <summary>
        /// 得分
        /// </summary>
        public string Stuscore
        {
            get { return stuscore; }
            set { stuscore = value; }
        }
        /// <summary>
        /// Whole seconds, the same unit as the rounded length that AddRec stores.
        /// </summary>
        private int playLenth;
        /// <summary>
        /// 录音时长（秒）
        /// </summary>
        public int PlayLenth
        {
            get { return playLenth; }
            set { playLenth = value; }
        }
        /// <summary>
        /// Stays DateTime.MinValue if it is never set.
        /// </summary>
        private DateTime addtime;
        /// <summary>
        /// 录音时间
        /// </summary>
        public DateTime Addtime
        {
            get { return addtime; }
            set { addtime = value; }
        }
        #endregion
    }
}
