#!/usr/bin/env bash
# End-to-end: the site on nginx and Mono against a fresh SQLite database holding tests/data.sql.
cd "$(dirname "$0")/.."
db=src/App_Data/QuasaLia.db url=http://127.0.0.1:8080/ProjectDetail.aspx pass=0 fail=0
rm -f $db && make -s && sqlite3 $db < tests/data.sql || exit 1
setsid make -s run > /tmp/quasalia-run.log 2>&1 & server=$!
trap 'kill -- -$server' EXIT
check() { if grep -qF -- "$2" <<< "$3"; then pass=$((pass + 1)); else fail=$((fail + 1)); echo "FAIL: $1: $2"; fi; }
post() { curl -s $(grep -o 'type="hidden" name="[^"]*" id="[^"]*" value="[^"]*"' <<< "$page" | sed -E 's/.*name="([^"]*)".*value="([^"]*)"/--data-urlencode \1=\2/') \
    --data-urlencode "ProjectDetail1\$ddlCategory=$2" --data-urlencode 'ProjectDetail1$btnChangeCategory=x' "$1"; }
row() { sqlite3 $db "SELECT CategoryID || CategoryDesc FROM Project WHERE ProjectID=1"; }

for i in $(seq 60); do page=$(curl -sf "$url?ProjectID=1") && break; sleep 1; done
for s in '&lt;Solar&gt; Lamp' '创建者：Ann, 已认证, ann@example.com' '类别为：科技, 创建在：广东 深圳' '￥5000' \
    'a&amp;b.jpg' 'Ann &lt;back@example.com&gt;' 'Ann &lt;cancel@example.com&gt;' \
    '<td>Sticker</td>' '<td>Lamp kit</td>' '<td>When?</td>' '<td>photo1.jpg</td>' 'selected="selected" value="1"'; do
    check "open project" "$s" "$page"
done

changed=$(post "$url?ProjectID=1" 2)
check "change category: row" "2设计" "$(row)"
check "change category: page" '类别为：设计' "$changed"
check "change category: selected" 'selected="selected" value="2"' "$changed"

before=$(row)
post "$url" 3 > /dev/null
check "post without ProjectID changes nothing" "$before" "$(row)"

echo "$pass passed, $fail failed"
[ $fail -eq 0 ]
