/*
 * Command-line demo whose arguments are the employee id, request id, page number, page size and an
 * optional status filter. It migrates the database, then prints the paged request grid and that
 * request's detail tree as JSON.
 */
using System;
using System.Text.Json;
using BLL.Workflow.AppServices.AdministrativeRequests;
using DAL.Workflow;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using SST.ExtensionMethods.Paging;
using SST.SharedKernel.Global.DapperFilter;

// The WORKFLOW_DB environment variable overrides the local default connection string.
var cs = Environment.GetEnvironmentVariable("WORKFLOW_DB") ?? "Server=localhost;Database=Wf;User=wf;Password=wf";
using var db = new WorkflowContext(new DbContextOptionsBuilder<WorkflowContext>().UseMySql(cs, ServerVersion.AutoDetect(cs)).Options);
db.Database.Migrate();
var service = new OverTimeRequestAppService { WFUnitOfWork = new WFUnitOfWork(db, int.Parse(args[0])) };
var filter = new DapperFilter { PageNumber = int.Parse(args[2]), PageSize = int.Parse(args[3]) };
if (args.Length > 4)
    filter.Filters["Status"] = args[4];
Console.WriteLine(JsonSerializer.Serialize(await service.GetAllOverTimeRequestWithPagingAsync(new PagingRequest { DapperFilter = filter })));
Console.WriteLine(JsonSerializer.Serialize(await service.GetOverTimeRequestDetailsTreeAsync(int.Parse(args[1]))));
