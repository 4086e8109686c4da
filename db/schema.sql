-- LanveTor database schema. Loaded into lanvetor and lanvetor_test by scripts/setup.

CREATE TABLE settings (
    passingscore INT NOT NULL,
    examduration INT NOT NULL,
    resultsignatory VARCHAR(100) NOT NULL,
    resultdesignation VARCHAR(100) NOT NULL,
    summarysignatory VARCHAR(100) NOT NULL,
    summarydesignation VARCHAR(100) NOT NULL,
    semandsy VARCHAR(100) NOT NULL,
    header1 TEXT NOT NULL,
    header2 TEXT NOT NULL,
    percentexam FLOAT NOT NULL,
    percentgpa FLOAT NOT NULL,
    percentinterview FLOAT NOT NULL,
    overallpassingscore INT NOT NULL
);

INSERT INTO settings VALUES (50, 4800, 'JANE D. SAMPLE', 'Head, Office of Student Affairs and Services',
    'JANE D. SAMPLE', 'Head, Office of Student Affairs and Services', '1ST SEMESTER 2019-2020',
    'SAMPLE MARINE ACADEMY', 'SAMPLE MARINE ACADEMY', 40, 30, 30, 50);

CREATE TABLE taker (
    idtaker VARCHAR(20) PRIMARY KEY,
    lastname VARCHAR(100),
    firstname VARCHAR(100),
    middlename VARCHAR(100),
    gender VARCHAR(10),
    courseapplied VARCHAR(100),
    schoollastattended VARCHAR(200),
    campus VARCHAR(100),
    dateadded TIMESTAMP DEFAULT CURRENT_TIMESTAMP
);

CREATE TABLE question (
    idquestion INT AUTO_INCREMENT PRIMARY KEY,
    questionitem TEXT,
    choice1 VARCHAR(255),
    choice2 VARCHAR(255),
    choice3 VARCHAR(255),
    choice4 VARCHAR(255),
    answer VARCHAR(255),
    subject VARCHAR(20),
    image LONGBLOB NULL
);

CREATE TABLE takerexam (
    idtaker VARCHAR(20),
    subject VARCHAR(20),
    questionitemno INT,
    idquestion INT,
    answer VARCHAR(255) NULL,
    PRIMARY KEY (idtaker, subject, questionitemno)
);

CREATE TABLE examination (
    idtaker VARCHAR(20) PRIMARY KEY,
    timeremaining INT,
    dateofexam DATE,
    hastaken TINYINT DEFAULT 0,
    score INT NULL
);

CREATE TABLE result (
    idtaker VARCHAR(20) PRIMARY KEY,
    gpa FLOAT DEFAULT 0,
    interview FLOAT DEFAULT 0
);
