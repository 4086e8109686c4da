-- STAND-IN for the exam station, the program on which a taker sits the exam; it is not part of
-- this repository. For the taker @idtaker it answers each item with one of the item's four
-- choices at random, then sets the score (the items answered right) and marks the exam taken.
-- Run: (echo "SET @idtaker='20261213001';"; cat stubs/exam-station.sql) | mysql lanvetor
UPDATE takerexam INNER JOIN question ON takerexam.idquestion=question.idquestion
SET takerexam.answer=ELT(1 + FLOOR(RAND() * 4), question.choice1, question.choice2, question.choice3, question.choice4)
WHERE takerexam.idtaker=@idtaker;

UPDATE examination SET hastaken=1, score=(SELECT COUNT(*) FROM takerexam INNER JOIN question ON takerexam.idquestion=question.idquestion
    WHERE takerexam.idtaker=@idtaker AND takerexam.answer=question.answer)
WHERE idtaker=@idtaker;
