namespace Synelix.Framework.Win
{
  //继承
  public class ManageFrameWin : ManageFrame
  {
    /// <summary>
    /// 生成工作窗体
    /// </summary>
    /// <returns></returns>
    public override object CreateWorkForm()
    {
      // Each call returns a new ManageForm bound to this frame.
      return new ManageForm(this);
    }
  }
}
