CREATE TABLE IF NOT EXISTS Wf.EmployeesInformations (Id INT PRIMARY KEY, ManagerId INT NULL);
CREATE TABLE IF NOT EXISTS Wf.OverTimeRequests (Id INT PRIMARY KEY, EmployeeId INT NOT NULL, RequestDate DATETIME NOT NULL, Hours DECIMAL(5,2) NOT NULL, Status INT NOT NULL);
CREATE TABLE IF NOT EXISTS Wf.OverTimeRequestDetails (Id INT PRIMARY KEY, RequestId INT NOT NULL, ParentId INT NULL, Name VARCHAR(200) NOT NULL);

DELIMITER //
CREATE OR REPLACE FUNCTION Wf.GetMyBackEmployeesIds(EmployeeId INT) RETURNS TEXT READS SQL DATA
RETURN (SELECT GROUP_CONCAT(e.Id ORDER BY e.Id) FROM Wf.EmployeesInformations e WHERE e.ManagerId = EmployeeId)//

CREATE OR REPLACE PROCEDURE Wf.OverTimeRequestGetAllWithPaging(FilterCriteria TEXT, EmployeesId TEXT, OUT RowsCount INT)
BEGIN
  DECLARE PageSize INT DEFAULT JSON_VALUE(FilterCriteria, '$.PageSize');
  DECLARE PageOffset INT DEFAULT (JSON_VALUE(FilterCriteria, '$.PageNumber') - 1) * PageSize;
  DECLARE StatusFilter TEXT DEFAULT JSON_VALUE(FilterCriteria, '$.Filters.Status');
  SELECT COUNT(*) INTO RowsCount FROM Wf.OverTimeRequests r
  WHERE FIND_IN_SET(r.EmployeeId, EmployeesId) AND (StatusFilter IS NULL OR r.Status = StatusFilter);
  SELECT r.Id, r.EmployeeId, r.RequestDate, r.Hours, r.Status FROM Wf.OverTimeRequests r
  WHERE FIND_IN_SET(r.EmployeeId, EmployeesId) AND (StatusFilter IS NULL OR r.Status = StatusFilter)
  ORDER BY r.Id LIMIT PageOffset, PageSize;
END//

CREATE OR REPLACE PROCEDURE Wf.OverTimeRequestGetDetailsTree(RequestId INT)
SELECT d.Id, d.ParentId, d.Name FROM Wf.OverTimeRequestDetails d WHERE d.RequestId = RequestId ORDER BY d.Id//
