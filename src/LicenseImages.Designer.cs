namespace App
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
[System.Diagnostics.DebuggerNonUserCodeAttribute()]
 internal sealed class LicenseImages
{
private static System.Resources.ResourceManager resourceMan;
private static System.Globalization.CultureInfo resourceCulture;
internal LicenseImages()
{
}
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
internal static System.Resources.ResourceManager ResourceManager
{
get
{
if ((object.ReferenceEquals(resourceMan, null)))
{
System.Resources.ResourceManager temp = new System.Resources.ResourceManager("HCryptClient.Main.Resources", typeof(LicenseImages).Assembly);
resourceMan = temp;
}
return resourceMan;
}
}
[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
internal static System.Globalization.CultureInfo Culture
{
get
{
return resourceCulture;
}
set
{
resourceCulture = value;
}
}
internal static System.Drawing.Bitmap Active
{
get
{
object obj = ResourceManager.GetObject("Icon_Active", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap BuyCreditIcon
{
get
{
object obj = ResourceManager.GetObject("Icon_BuyCredit", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap Expired
{
get
{
object obj = ResourceManager.GetObject("Icon_Expired", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap torvomex
{
get
{
object obj = ResourceManager.GetObject("torvomex", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Icon LicenseManager
{
get
{
object obj = ResourceManager.GetObject("LicenseManager", resourceCulture);
return ((System.Drawing.Icon)(obj));
}
}
internal static System.Drawing.Bitmap LowCredit
{
get
{
object obj = ResourceManager.GetObject("Icon_LowCredit", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap NearExpiry
{
get
{
object obj = ResourceManager.GetObject("Icon_NearExpiry", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap NoCredit
{
get
{
object obj = ResourceManager.GetObject("Icon_NoCredit", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
internal static System.Drawing.Bitmap NotActive
{
get
{
object obj = ResourceManager.GetObject("Icon_NotActive", resourceCulture);
return ((System.Drawing.Bitmap)(obj));
}
}
}
}
