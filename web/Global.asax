<%@ Application Language="C#" %>
<script runat="server">
	// The site registers the handlers that CustomWebServer.Execute runs (Insert/Update/Delete and
	// the other named methods), in the order the program's start registers them
	// (ProgramGlobal.Start): the security interface first, then the implementations.
	void Application_Start(object sender, EventArgs e)
	{
		Synelix.Database.SecurityIntf.Register();
		Synelix.Database.SecurityImpl.Register();
		Province.CYSAVEX.Security.Database.CYSAVEXSecurityImpl.Register();
		Game.Report.Database.ReportImpl.Register();
		Game.Foundation.Database.FoundationImpl.Register();
		Province.CYSAVEX.GameManage.Database.GameManageImpl.Register();
		Province.CYSAVEX.Registration.Database.RegistrationImpl.Register();
		Province.CYSAVEX.GameEntry.Database.GameEntryImpl.Register();
		Province.CYSAVEX.Gather.Database.GameGatherImpl.Register();
		Province.CYSAVEX.Schedule.Database.GameScheduleImpl.Register();
		Province.CYSAVEX.GameResult.Database.GameResultImpl.Register();
	}
</script>
