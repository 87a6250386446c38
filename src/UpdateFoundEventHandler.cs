namespace EasyTVRadio
{
	/// <summary> 
	/// 定义 UpdateFound 事件处理模板.   
	/// </summary>
	public delegate void UpdateFoundEventHandler(object sender, UpdateFoundEventArgs e);
}
