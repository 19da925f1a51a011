namespace LordeLor
{
	public class Resource : _Microsoft.Android.Resource.Designer.Resource
	{

	}
}
