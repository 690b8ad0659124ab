/*
 * Serves a four-character verification code as a small GIF image. Page_Load draws a fresh code
 * from getCheckCode and stores it in Session["checkcode"], so a later request in the same session
 * can compare it with what the user typed. It then renders that same string onto a 60x22 white
 * bitmap and writes the bytes directly to the response. GenerateCheckCode builds a five-character
 * code in a different way, using System.Random.
 */
using System;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web;
using System.Drawing;                       //绘图


namespace soltaTra
{
    /// <summary>
    /// checkcode 的摘要说明。
    /// </summary>
    public class checkcode : System.Web.UI.Page
    {
        private void Page_Load(object sender, System.EventArgs e)
        {
            Session["checkcode"] = null;
            // The session value is replaced on every request, so only the code of the most
            // recently served image is held.
            Session["checkcode"] = getCheckCode();

            //校验码以图片输出
            Bitmap image = new Bitmap(60, 22);
            Graphics g = Graphics.FromImage(image);
            g.Clear(Color.White);
            // Draws the stored session value, so the image text and the stored value are always
            // the same string; the text starts 3 pixels in and 2 pixels down.
            g.DrawString(Session["checkcode"].ToString(), new Font("Arial", 12, FontStyle.Bold), Brushes.Black, 3, 2);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // The image is encoded into memory before the Graphics and Bitmap are disposed,
            // because the bytes must be read out while the image still exists.
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Gif);
            g.Dispose();
            image.Dispose();
            // ClearContent drops any page markup buffered so far, so the body holds only the GIF
            // bytes that match the image/gif content type.
            Response.ClearContent();
            Response.ContentType = "image/gif";
            Response.BinaryWrite(stream.ToArray());

        }
        public string getCheckCode()
        {


                string AllChar = "0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F,G,H,I,J,K,L,M,N,O,P,Q,R,S,T,U,W,X,Y,Z";
                // Splitting on commas yields one single-character string per entry, 35 in all, so
                // AllCharArray.Length is 35.
                string[] AllCharArray = AllChar.Split(",".ToCharArray()); //将可用的字符转化成字符数组
                string checkCode = "";    //checkCode用于存储生成的校验码
                System.Security.Cryptography.RNGCryptoServiceProvider random = new System.Security.Cryptography.RNGCryptoServiceProvider();  //随机数对象
                byte[] randomBytes = new byte[4];
                int arrayIndex = 0;
                for (int i = 0; i < 4; i++)
                {
                    random.GetBytes(randomBytes);
                    // Four fresh random bytes are read as an unsigned 32-bit value and reduced
                    // modulo 35. For example, a value of 100 gives index 100 % 35 = 30, which is
                    // the entry U.
                    arrayIndex = (int)(BitConverter.ToUInt32(randomBytes, 0) % (uint)AllCharArray.Length);   //在0到小于35的范围获取一个随机数
                    checkCode = checkCode + AllCharArray[arrayIndex];   //获取校验码的的第i位值
                }
                return checkCode;
        }



        /// <summary>
        /// An even random number picks a digit from number % 10, and an odd one picks a capital
        /// letter from number % 26. For example, 1234 gives 4, and 1235 gives 'A' + 13 = N.
        /// </summary>
        private string GenerateCheckCode()
        {
            int number;
        	char code;
        	string checkCode=String.Empty;	
            System.Random random=new Random();	
            for(int i=0;i<5;i++)
            {
            	number=random.Next();
            	if(number%2==0)
            		code=(char)('0'+(char)(number%10));
            	else
            		code=(char)('A'+(char)(number%26));
            	checkCode +=code.ToString();
            }
            return checkCode;
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent attaches Page_Load to the Load event; without it, Page_Load would
        /// never run.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {    
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion
    }
}
