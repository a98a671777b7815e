-- Sample rows for trying TelroRia by hand (loaded by .ci/start): one region (郑州, as in
-- Config_Other.ini), an engineer, the tools, a notice, an expert online and one offline, and a
-- listed device code (YQZS-DEMO-0001, which .ci/start writes to Config_Base.ini).
SET NAMES utf8mb4;
DELETE FROM IT_YQZS_ServiceInfo; DELETE FROM IT_YQZS_SoftInfo; DELETE FROM IT_YQZS_Notice;
DELETE FROM IT_YQZS_Exp; DELETE FROM IT_YQZS_DiskID;
INSERT INTO IT_YQZS_ServiceInfo (ServiceName, ServiceConnect, ServiceContent, ServiceAera, ServiceQQ, ServiceProvice, ServiceShowState)
VALUES ('李工', '0371-60000001', 'A6财务软件安装与数据维护', '郑州市金水区', '10001', '郑州', '显示');
INSERT INTO IT_YQZS_SoftInfo (SoftName, SoftVersion, SoftContent, SoftConnect, SoftGUID, SoftProvice, SoftShow, SoftSort, SoftUrl) VALUES
('远程协助工具', '1.0', '服务工程师远程协助', '0371-60000001', 'guid-1', '郑州', '显示', 1, 'http://127.0.0.1:8765/Sun.exe'),
('发票清单工具', '2.1', '航天信息（白盘）发票清单开具', '0371-60000001', 'guid-2', '郑州', '显示', 2, 'http://127.0.0.1:8765/piaozhushou.zip');
INSERT INTO IT_YQZS_Notice (NoticeTitle, NoticeContent, NoticeDate, NoticeProvice, NoticShow, noticsort)
VALUES ('年度账套备份提醒', '年底结账前请先在“在线求助”页备份账套数据。', '2026-12-01', '郑州', '显示', 1);
INSERT INTO IT_YQZS_Exp (Expid, expname, ExpTitle, ExpYear, ExpGood, ExpAnsw, ExpLabel, ExpStatue, ExpUser, ExpSort) VALUES
('E01', '王专家', '注册会计师', 10, 20, 35, '总账 报表', '在线', '可用', 1),
('E02', '赵专家', '税务师', 8, 12, 20, '发票 税务', '离线', '可用', 2);
INSERT INTO IT_YQZS_DiskID (IT_YQZS_DiskID) VALUES ('YQZS-DEMO-0001');
