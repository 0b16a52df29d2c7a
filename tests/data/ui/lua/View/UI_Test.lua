UI_Test = {}
function UI_Test.OnUIMsg(msg) UI_Test.msg = msg.id end
