-- 双色球数据库 lottery (SQL Server)：CPHelper 用到的表、表类型和存储过程
-- sqlcmd -S <server> -Q "create database lottery"
-- sqlcmd -S <server> -d lottery -i src/LotteryTicket/lottery.sql

-- 开奖历史：六个红球，再一个蓝球
CREATE TABLE SSQ_HISTORY
(
    I_ID int IDENTITY(1,1) PRIMARY KEY,
    VC_PERIODNUMBER varchar(20),
    DT_OPEN_DATE datetime,
    TI_NUMBER1 tinyint,
    TI_NUMBER2 tinyint,
    TI_NUMBER3 tinyint,
    TI_NUMBER4 tinyint,
    TI_NUMBER5 tinyint,
    TI_NUMBER6 tinyint,
    TI_NUMBER7 tinyint
)
GO

-- 每期开奖 1~5 等奖的所有中奖号码
CREATE TABLE SSQ_HIT
(
    i_history_id int,
    ti_number1 tinyint,
    ti_number2 tinyint,
    ti_number3 tinyint,
    ti_number4 tinyint,
    ti_number5 tinyint,
    ti_number6 tinyint,
    ti_number7 tinyint,
    ti_level tinyint
)
GO

-- CPHelper.CreatHITTable
CREATE TYPE ssq_hit_type AS TABLE
(
    ti_number1 tinyint,
    ti_number2 tinyint,
    ti_number3 tinyint,
    ti_number4 tinyint,
    ti_number5 tinyint,
    ti_number6 tinyint,
    ti_number7 tinyint,
    ti_level tinyint
)
GO

CREATE PROCEDURE add_ssq_hit @i_history_id int, @hitInfo ssq_hit_type READONLY
AS
INSERT INTO SSQ_HIT(i_history_id, ti_number1, ti_number2, ti_number3, ti_number4, ti_number5, ti_number6, ti_number7, ti_level)
SELECT @i_history_id, ti_number1, ti_number2, ti_number3, ti_number4, ti_number5, ti_number6, ti_number7, ti_level
FROM @hitInfo
GO

-- 每期分析：此前各等奖命中次数、红球连号个数、红球和值
CREATE TABLE ssq_history_analyze
(
    i_history_id int,
    ti_level1 tinyint,
    ti_level2 tinyint,
    ti_level3 tinyint,
    ti_level4 tinyint,
    ti_level5 tinyint,
    ti_continuous_time tinyint,
    ti_sum_number tinyint
)
GO

CREATE PROCEDURE SP_Analyze_History
AS
INSERT INTO ssq_history_analyze(i_history_id, ti_level1, ti_level2, ti_level3, ti_level4, ti_level5, ti_continuous_time, ti_sum_number)
SELECT A.I_ID
    ,SUM(CASE B.ti_level WHEN 1 THEN 1 ELSE 0 END)
    ,SUM(CASE B.ti_level WHEN 2 THEN 1 ELSE 0 END)
    ,SUM(CASE B.ti_level WHEN 3 THEN 1 ELSE 0 END)
    ,SUM(CASE B.ti_level WHEN 4 THEN 1 ELSE 0 END)
    ,SUM(CASE B.ti_level WHEN 5 THEN 1 ELSE 0 END)
    ,CASE WHEN A.TI_NUMBER1 + 1 = A.TI_NUMBER2 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER2 + 1 = A.TI_NUMBER3 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER3 + 1 = A.TI_NUMBER4 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER4 + 1 = A.TI_NUMBER5 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER5 + 1 = A.TI_NUMBER6 THEN 1 ELSE 0 END
    ,A.TI_NUMBER1 + A.TI_NUMBER2 + A.TI_NUMBER3 + A.TI_NUMBER4 + A.TI_NUMBER5 + A.TI_NUMBER6
FROM SSQ_HISTORY A
LEFT JOIN SSQ_HIT B ON B.i_history_id < A.I_ID
    AND B.ti_number1 = A.TI_NUMBER1 AND B.ti_number2 = A.TI_NUMBER2 AND B.ti_number3 = A.TI_NUMBER3
    AND B.ti_number4 = A.TI_NUMBER4 AND B.ti_number5 = A.TI_NUMBER5 AND B.ti_number6 = A.TI_NUMBER6
    AND B.ti_number7 = A.TI_NUMBER7
WHERE A.I_ID NOT IN (SELECT i_history_id FROM ssq_history_analyze)
GROUP BY A.I_ID, A.TI_NUMBER1, A.TI_NUMBER2, A.TI_NUMBER3, A.TI_NUMBER4, A.TI_NUMBER5, A.TI_NUMBER6, A.TI_NUMBER7
GO

-- 所有双色球号码，由 allchance 命令生成的 ssq_all_chance.txt 导入
CREATE TABLE SSQ_ALL_CHANCE
(
    I_ID int PRIMARY KEY,
    TI_NUMBER1 tinyint,
    TI_NUMBER2 tinyint,
    TI_NUMBER3 tinyint,
    TI_NUMBER4 tinyint,
    TI_NUMBER5 tinyint,
    TI_NUMBER6 tinyint,
    TI_NUMBER7 tinyint
)
GO

-- 按命中情况、连号个数、和值与蓝球猜下期号码
CREATE PROCEDURE sp_calculate @hit1 int, @hit2 int, @hit3 int, @hit4 int, @hit5 int
    ,@Continuous_Time_start int, @Continuous_Time_end int, @sum_number_start int, @sum_number_end int, @number7 int
AS
SELECT A.I_ID, A.TI_NUMBER1, A.TI_NUMBER2, A.TI_NUMBER3, A.TI_NUMBER4, A.TI_NUMBER5, A.TI_NUMBER6, A.TI_NUMBER7
FROM SSQ_ALL_CHANCE A
LEFT JOIN SSQ_HIT B ON B.ti_number1 = A.TI_NUMBER1 AND B.ti_number2 = A.TI_NUMBER2 AND B.ti_number3 = A.TI_NUMBER3
    AND B.ti_number4 = A.TI_NUMBER4 AND B.ti_number5 = A.TI_NUMBER5 AND B.ti_number6 = A.TI_NUMBER6
    AND B.ti_number7 = A.TI_NUMBER7
WHERE A.TI_NUMBER7 = @number7
    AND A.TI_NUMBER1 + A.TI_NUMBER2 + A.TI_NUMBER3 + A.TI_NUMBER4 + A.TI_NUMBER5 + A.TI_NUMBER6 BETWEEN @sum_number_start AND @sum_number_end
    AND CASE WHEN A.TI_NUMBER1 + 1 = A.TI_NUMBER2 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER2 + 1 = A.TI_NUMBER3 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER3 + 1 = A.TI_NUMBER4 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER4 + 1 = A.TI_NUMBER5 THEN 1 ELSE 0 END
        + CASE WHEN A.TI_NUMBER5 + 1 = A.TI_NUMBER6 THEN 1 ELSE 0 END BETWEEN @Continuous_Time_start AND @Continuous_Time_end
GROUP BY A.I_ID, A.TI_NUMBER1, A.TI_NUMBER2, A.TI_NUMBER3, A.TI_NUMBER4, A.TI_NUMBER5, A.TI_NUMBER6, A.TI_NUMBER7
HAVING SUM(CASE B.ti_level WHEN 1 THEN 1 ELSE 0 END) = @hit1
    AND SUM(CASE B.ti_level WHEN 2 THEN 1 ELSE 0 END) = @hit2
    AND SUM(CASE B.ti_level WHEN 3 THEN 1 ELSE 0 END) = @hit3
    AND SUM(CASE B.ti_level WHEN 4 THEN 1 ELSE 0 END) = @hit4
    AND SUM(CASE B.ti_level WHEN 5 THEN 1 ELSE 0 END) = @hit5
ORDER BY A.I_ID
GO
