/*
 * Runs two Oracle stored procedures through the repository's connection to read overtime requests:
 * one returns a filtered, paged grid with a total row count, the other returns the detail tree of
 * one request. Each call builds its parameter set, executes the procedure, and then builds the
 * result from the output parameters rather than from a direct query result set.
 */
using AutoMapper;
using BLL.Workflow._IAppServices;
using BLL.Workflow._IAppServices.AdministrativeRequests;
using DAL.Workflow;
using DAL.Workflow._IRepositories;
using Dapper;
using Dapper.Oracle;
using Models.Workflow;
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using SST.SharedKernel.Global.DapperFilter;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.Workflow.AppServices.AdministrativeRequests
{
    public partial class OverTimeRequestAppService : WFCommonRequestFunctions, IOverTimeRequestAppService, ILogData, ISendMailData
    {
        #region Get-Requests
        /// <summary>
        /// Returns one page of grid rows together with a total count, both read from the
        /// procedure's output parameters after it runs.
        /// </summary>
        public async Task<PagingResult<OverTimeRequestGridDto>> GetAllOverTimeRequestWithPagingAsync(PagingRequest pagingParameters)
        {            
            return await this.WFUnitOfWork.OverTimeRequestRepository.DbConnection.WithSpExecute("Wf.OverTimeRequestGetAllWithPaging")
                            .WithDParameters(p =>
                                             {
                                                // The paging request's Dapper filter is turned into
                                                // a single string with ToString and passed as
                                                // NVarchar2, so the procedure receives the whole
                                                // criteria as text.
                                                p.Add("FilterCriteria", pagingParameters.DapperFilter.ToString(), OracleMappingType.NVarchar2, System.Data.ParameterDirection.Input);
                                                // Employee ids come from the employees information
                                                // app service as one value and are sent as NVarchar2
                                                // alongside the filter.
                                                p.Add("EmployeesId", this.WFUnitOfWork.EmployeesInformationsSetAppService.GetMyBackEmployeesIds_fn(), OracleMappingType.NVarchar2, System.Data.ParameterDirection.Input);
                                                // RowsCount and AllRecords are output parameters,
                                                // and the mapping below reads them back by these
                                                // exact names, so renaming one side breaks the
                                                // result.
                                                p.Add("RowsCount", dbType: OracleMappingType.Int32, direction: System.Data.ParameterDirection.Output);
                                                p.Add("AllRecords", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                                             })
                            .WithNonQueryExecuteMapping(p => new PagingResult<OverTimeRequestGridDto>()
                                                             {
                                                                RowsCount = p.Get<decimal>("RowsCount"),
                                                                TData = p.Get<IEnumerable<OverTimeRequestGridDto>>("AllRecords")
                                                             })
                            .ExecuteCallAsync();
        }


        /// <summary>
        /// Returns the rows of one request's detail tree, typed as
        /// OverTimeRequestFormRequestTreeDto but exposed as plain objects.
        /// </summary>
        public async Task<IEnumerable<object>> GetOverTimeRequestDetailsTreeAsync(int overTimeRequestId)
        {
            return await this.WFUnitOfWork.OverTimeRequestRepository.DbConnection
                                                     .WithSpExecute("Wf.OverTimeRequestGetDetailsTree")
                                                     .WithDParameters(p =>
                                                                      {
                                                                          // No database type is given for RequestId, so Dapper
                                                                          // infers it from the int argument.
                                                                          p.Add("RequestId", overTimeRequestId);
                                                                          // The ref cursor is read back under this same name
                                                                          // in the mapping that follows.
                                                                          p.Add("AllRecords", dbType: OracleMappingType.RefCursor, direction: System.Data.ParameterDirection.Output);
                                                                      })
                                                     .WithNonQueryExecuteMapping(p => p.Get<IEnumerable<OverTimeRequestFormRequestTreeDto>>("AllRecords"))
                                                     .ExecuteCallAsync();
        }

        #endregion Get-Requests
    }
}
