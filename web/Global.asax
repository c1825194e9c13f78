<%@ Application Language="C#" %>
<script runat="server">
	// The site registers the handlers that CustomWebServer.Execute runs (Insert/Update/Delete and
	// the other named methods) and the information-diffusion trigger of the server's writes, as the
	// program's start does (ProgramGlobal.Start): the security interface first, then the
	// implementations.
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
		Province.CYSAVEX.Medal.Database.GameMedalImpl.Register();
		Province.CYSAVEX.Stat.Database.GameStatImpl.Register();
		Synelix.InfoDiffusion.Database.InfoDiffusionImpl.Register();
		Province.CYSAVEX.YearStat.Database.GameYearStatImpl.Register();
		Synelix.Database.DatabaseServer.IDFImplType = typeof(Synelix.InfoDiffusion.Database.SynelixIDFImpl);
		Synelix.Database.DatabaseServer.IDFActive = true;
		Province.VRS.AT.Database.VRS_AT_Impl.Register();
		Province.VRS.SW.Database.VRS_SW_Impl.Register();
		Province.VRS.TK.Database.VRS_TK_Impl.Register();
	}
</script>
