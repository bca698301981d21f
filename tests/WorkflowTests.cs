using System;
using DAL.Workflow.ApplicationContext;
using Dapper;
using Microsoft.EntityFrameworkCore;
using Xunit;

public class WorkflowTests
{
    static WorkflowContext Context()
    {
        var cs = Environment.GetEnvironmentVariable("WORKFLOW_DB") ?? "Server=localhost;Database=Wf;User=wf;Password=wf";
        return new WorkflowContext(new DbContextOptionsBuilder<WorkflowContext>().UseMySql(cs, ServerVersion.AutoDetect(cs)).Options);
    }

    [Fact]
    public void MigrationCreatesAndDropsWfTrackLevels()
    {
        using var db = Context();
        var tables = "SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'Wf' AND table_name = 'WFTRACKLEVELS'";
        db.Database.Migrate();
        Assert.Equal(1, db.Database.GetDbConnection().ExecuteScalar<int>(tables));
        db.Database.Migrate("0");
        Assert.Equal(0, db.Database.GetDbConnection().ExecuteScalar<int>(tables));
    }
}
