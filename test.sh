#!/usr/bin/env bash
url=http://127.0.0.1:5080/apipaho/History
dotnet run --project src/_Api --urls http://127.0.0.1:5080 & pid=$!
curl -so /dev/null --retry 60 --retry-delay 2 --retry-connrefused $url
pass=0 fail=0
check() { [[ $2 == $3 ]] && ((++pass)) || { ((++fail)); echo "FAIL $1: $2"; }; }
check "valid posts" "$(curl -s -F User=ana -F File=a.csv $url)$(curl -s -F User=bob -F File=b.csv $url)" ""
check "post without User" "$(curl -s -F File=c.csv $url)" '*"propertyName":"User"*'
curl -s -X PUT --json '{"id":2,"state":"Done"}' $url
check "get all" "$(curl -s $url)" '*"a.csv"*"b.csv","state":"Done"*'
check "get user" "$(curl -s "$url/user?user=ana")" '\[{"id":1,"user":"ana","file":"a.csv","state":null}]'
kill $pid; wait $pid
echo "$pass passed, $fail failed"
((fail == 0))
