namespace NorsaRa
{
    public class Resource : _Microsoft.Android.Resource.Designer.ResourceConstant
    {
        public Resource() :
                base()
        {
        }
    }
}
