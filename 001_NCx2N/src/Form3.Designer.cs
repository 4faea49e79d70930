using System;
using OpenTK;
using OpenTK.Graphics.OpenGL;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace NCx2N
{
    public partial class Form3
    {
        private string numerical_check(int count_i, string numerical)
        {
            if (Math.Abs(float.Parse(numerical)) <= 0.0001)
            {
                return numerical = "0";
            }
            else
            {
                int b = 0;
                numerical = string.Format("{0:f3}", float.Parse(numerical));
                b = numerical.IndexOf('.', 0);//いい値ぽかったら終わり
                if (Mid_A(numerical, b + 3, 1) != "0")
                {
                    return numerical;
                }
                else
                {
                    if (Mid_A(numerical, b + 1, 3) == "000")
                    {
                        if (count_i == 1) numerical = string.Format("{0:f0}", float.Parse(numerical)) + ".";
                        else numerical = string.Format("{0:f0}", float.Parse(numerical));
                    }
                    else if (Mid_A(numerical, b + 2, 2) == "00")
                    {
                        numerical = string.Format("{0:f1}", float.Parse(numerical));


                    }
                    else if (Mid_A(numerical, b + 3, 1) == "0")
                    {
                        numerical = string.Format("{0:f2}", float.Parse(numerical));


                    }
                    return numerical;
                }
            }
        }
        private string Mid(string stTarget, int iStart, int iLength)
        {
            if (iStart > stTarget.Length) return string.Empty;
            if (iStart + iLength - 1 > stTarget.Length)
            {
                return stTarget.Substring(iStart - 1);
            }
            else
            {
                return stTarget.Substring(iStart - 1, iLength);
            }
        }
        private string Mid_A(string stTarget, int iStart, int iLength)
        {
            if (iStart >= stTarget.Length) return string.Empty;
            if (iStart + iLength >= stTarget.Length)
            {
                return stTarget.Substring(iStart);
            }
            else
            {
                return stTarget.Substring(iStart, iLength);
            }
        }
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースは破棄する場合 true、破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード



        #endregion
    }
}
