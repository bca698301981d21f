/*
 * Integration tests against a live MySQL database from WORKFLOW_DB. They check that migrating
 * creates and reverting removes WFTRACKLEVELS, the paged and status-filtered request list seen by
 * employee 901, and one request's detail tree. The data tests first delete and then insert their
 * own high-id rows, so a rerun starts from the same data.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow;
using DAL.Workflow.ApplicationContext;
using Dapper;
using Microsoft.EntityFrameworkCore;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using SST.SharedKernel.Global.DapperFilter;
using Xunit;

public class WorkflowTests
{
    /// <summary>
    /// Opens a fresh context for each test from WORKFLOW_DB or the local default, as the example
    /// program does.
    /// </summary>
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
        // Migrate("0") reverts every migration, so the table count falls back to 0.
        db.Database.Migrate("0");
        Assert.Equal(0, db.Database.GetDbConnection().ExecuteScalar<int>(tables));
    }

    [Fact]
    public async Task ListsOnlyVisibleRequestsPagedAndFiltered()
    {
        using var db = Context();
        var c = db.Database.GetDbConnection();
        // Removes rows this test inserts, those with ids above 900 and 9000, so a rerun hits no
        // duplicate keys.
        c.Execute("DELETE FROM Wf.EmployeesInformations WHERE Id > 900; DELETE FROM Wf.OverTimeRequests WHERE Id > 9000");
        // 901 manages 902 and 903, while 904 has no manager, so request 9004 by 904 should stay
        // out of 901's list.
        c.Execute("INSERT INTO Wf.EmployeesInformations VALUES (@Id, @ManagerId)", new[] { new { Id = 901, ManagerId = (int?)null }, new { Id = 902, ManagerId = (int?)901 }, new { Id = 903, ManagerId = (int?)901 }, new { Id = 904, ManagerId = (int?)null } });
        c.Execute("INSERT INTO Wf.OverTimeRequests VALUES (@Id, @EmployeeId, NOW(), 2, @Status)", new[] { new { Id = 9001, EmployeeId = 902, Status = 1 }, new { Id = 9002, EmployeeId = 903, Status = 2 }, new { Id = 9003, EmployeeId = 902, Status = 1 }, new { Id = 9004, EmployeeId = 904, Status = 1 } });
        var service = new OverTimeRequestAppService { WFUnitOfWork = new WFUnitOfWork(db, 901) };
        var request = new PagingRequest { DapperFilter = new DapperFilter { PageNumber = 1, PageSize = 2 } };

        // For 901 the visible requests are 9001, 9002 and 9003: RowsCount is 3 for all of them,
        // while page 1 of size 2 holds only 9001 and 9002.
        var page = await service.GetAllOverTimeRequestWithPagingAsync(request);
        Assert.Equal(3, page.RowsCount);
        Assert.Equal(new[] { 9001, 9002 }, page.TData.Select(r => r.Id));

        // Status 1 leaves 9001 and 9003 of the visible three, since 9002 has status 2 and 9004
        // stays hidden.
        request.DapperFilter.Filters["Status"] = 1;
        page = await service.GetAllOverTimeRequestWithPagingAsync(request);
        Assert.Equal(2, page.RowsCount);
        Assert.Equal(new[] { 9001, 9003 }, page.TData.Select(r => r.Id));
    }

    [Fact]
    public async Task GivesDetailsTreeOfOneRequest()
    {
        using var db = Context();
        var c = db.Database.GetDbConnection();
        c.Execute("DELETE FROM Wf.OverTimeRequestDetails WHERE Id > 9000");
        // Root node 9001 named Day with child 9002 named Hours, both belonging to request 9001.
        c.Execute("INSERT INTO Wf.OverTimeRequestDetails VALUES (@Id, 9001, @ParentId, @Name)", new[] { new { Id = 9001, ParentId = (int?)null, Name = "Day" }, new { Id = 9002, ParentId = (int?)9001, Name = "Hours" } });
        var service = new OverTimeRequestAppService { WFUnitOfWork = new WFUnitOfWork(db, 901) };

        // Items come back typed as object and are cast to the tree DTO, with the root listed
        // before its child.
        var tree = (await service.GetOverTimeRequestDetailsTreeAsync(9001)).Cast<OverTimeRequestFormRequestTreeDto>();
        Assert.Equal(new int?[] { null, 9001 }, tree.Select(t => t.ParentId));
        Assert.Equal(new[] { "Day", "Hours" }, tree.Select(t => t.Name));
        // A request id with no details gives an empty sequence rather than null.
        Assert.Empty(await service.GetOverTimeRequestDetailsTreeAsync(-1));
    }
}
