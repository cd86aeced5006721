CREATE TABLE MachineInfo (MachineNO integer primary key, MachineName text, unit text, BigGood integer);
CREATE TABLE MachineData (NOAuto integer primary key autoincrement, TestCardNO text, MachineNO integer, TestValue blob);
